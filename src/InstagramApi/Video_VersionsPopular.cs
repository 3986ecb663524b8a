/*
 * Has the same shape as Image_VersionsPopular but is a separate class, so neither converts to the
 * other.
 */
namespace InstagramApi
{
    public class Video_VersionsPopular
    {
        public string url { get; set; }
        public int width { get; set; }
        public int type { get; set; }
        public int height { get; set; }
    }
}
