/*
 * Plain data class for the user nested in Item; it has the same fields as User plus
 * is_unpublished.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class User1
    {
        public string username { set; get; }
        public string full_name { set; get; }
        public string profile_pic_url { set; get; }
        public bool is_unpublished { set; get; }
        public long pk { set; get; }
        public bool is_private { set; get; }
    }
}
