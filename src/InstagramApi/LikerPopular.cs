/*
 * Has the same five properties as User3Popular, yet is a separate type with no shared base.
 */
namespace InstagramApi
{
    public class LikerPopular
    {
        public string username { get; set; }
        public long pk { get; set; }
        public string profile_pic_url { get; set; }
        public bool is_private { get; set; }
        public string full_name { get; set; }
    }
}
