/*
 * Describes one image rendition by its url, its pixel width and height, and a numeric type.
 */
using InstagramApi;


using Newtonsoft.Json;
namespace InstagramApi
{
    public class Image_Versions99
    {
        public string url { get; set; }
        public int width { get; set; }
        public int type { get; set; }
        public int height { get; set; }
    }
}
