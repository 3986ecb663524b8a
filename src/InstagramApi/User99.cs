/*
 * Describes a caption's author by username, full name, picture url, privacy flag and numeric pk.
 */
using InstagramApi;


using Newtonsoft.Json;
namespace InstagramApi
{
    public class User99
    {
        public string username { get; set; }
        public long pk { get; set; }
        public string profile_pic_url { get; set; }
        public bool is_private { get; set; }
        public string full_name { get; set; }
    }
}
