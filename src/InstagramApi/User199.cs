/*
 * Describes a media item's owner with the same fields as User99, plus an is_unpublished flag.
 */
using InstagramApi;


using Newtonsoft.Json;
namespace InstagramApi
{
    public class User199
    {
        public string username { get; set; }
        public string full_name { get; set; }
        public string profile_pic_url { get; set; }
        public bool is_unpublished { get; set; }
        public long pk { get; set; }
        public bool is_private { get; set; }
    }
}
