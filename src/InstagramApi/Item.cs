/*
 * Plain data class for one item record. It nests Caption, User1, Location and Usertags, plus
 * arrays of Liker, Comment and version objects, so one deserialization call fills the whole tree
 * from nested JSON.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class Item
    {
        public string organic_tracking_token { set; get; }
        public string client_cache_key { set; get; }
        public string code { set; get; }
        public bool has_more_comments { set; get; }
        /// <summary>
        /// Array and object properties stay null when their key is missing, so callers check them
        /// before iterating or dereferencing.
        /// </summary>
        public Liker[] likers { set; get; }
        public double taken_at { set; get; }
        public bool photo_of_you { set; get; }
        public bool caption_is_edited { set; get; }
        public Comment[] comments { set; get; }
        public double device_timestamp { set; get; }
        public Caption caption { set; get; }
        public int comment_count { set; get; }
        public int like_count { set; get; }
        /// <summary>
        /// Uses User1, not User, so is_unpublished is available here.
        /// </summary>
        public User1 user { set; get; }
        public int media_type { set; get; }
        public long pk { set; get; }
        public bool has_liked { set; get; }
        public string id { set; get; }
        public Image_Versions[] image_versions { set; get; }
        /// <summary>
        /// lng and lat are float, so coordinates keep fewer significant digits than a double would.
        /// </summary>
        public float lng { set; get; }
        public Location location { set; get; }
        public int filter_type { set; get; }
        public float lat { set; get; }
        public Video_Versions[] video_versions { set; get; }
        public bool has_audio { set; get; }
        public Usertags usertags { set; get; }
    }
}
