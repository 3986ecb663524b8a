/*
 * A plain settable profile record of text fields, boolean flags and numbers stored as long, with
 * no logic of its own.
 */
namespace InstagramApi
{
    public class GetCurrentInfoUser
    {
        public string username { get; set; }
        public string phone_number { get; set; }
        public bool has_anonymous_profile_picture { get; set; }
        public long country_code { get; set; }
        /// <summary>
        /// gender is numeric, not text, and its codes are not defined anywhere here.
        /// </summary>
        public long gender { get; set; }
        public long national_number { get; set; }
        public string profile_pic_url { get; set; }
        public string biography { get; set; }
        public string full_name { get; set; }
        /// <summary>
        /// pk is a long, the same name and type used in LikerPopular and User3Popular.
        /// </summary>
        public long pk { get; set; }
        public string email { get; set; }
        public bool is_private { get; set; }
        public string external_url { get; set; }
    }
}
