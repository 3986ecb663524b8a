/*
 * Plain data class for the user nested in Caption, with properties matched to JSON keys by name.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class User
    {
        public string username { set; get; }
        public long pk { set; get; }
        public string profile_pic_url { set; get; }
        public bool is_private { set; get; }
        public string full_name { set; get; }
    }
}
