namespace InstagramApi
{
    /// <summary>
    /// Matches LikerPopular field for field, but the two types cannot be used in place of each
    /// other.
    /// </summary>
    public class User3Popular
    {
        public string username { get; set; }
        public long pk { get; set; }
        public string profile_pic_url { get; set; }
        public bool is_private { get; set; }
        public string full_name { get; set; }
    }
}
