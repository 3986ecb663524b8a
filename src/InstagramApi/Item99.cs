/*
 * Models one media item, linking its caption, its owner (a User199, not the User99 used for
 * caption authors) and an array of image renditions to its ids, code and like count.
 */
using InstagramApi;


using Newtonsoft.Json;

namespace InstagramApi
{
    public class Item99
    {
        public string organic_tracking_token { get; set; }
        public string client_cache_key { get; set; }
        public string code { get; set; }
        public bool has_more_comments { get; set; }
        public string id { get; set; }
        public Caption99 caption { get; set; }
        public int like_count { get; set; }
        public User199 user { get; set; }
        public int media_type { get; set; }
        public long pk { get; set; }
        public Image_Versions99[] image_versions { get; set; }

    }
}
