/*
 * Describes one image rendition by url, pixel width and height, and a numeric type.
 */
namespace InstagramApi
{
    public class Image_VersionsPopular
    {
        public string url { get; set; }
        public int width { get; set; }
        public int type { get; set; }
        public int height { get; set; }
    }
}
