/*
 * Plain data class for a caption record. Its snake_case properties mirror the JSON key names, so a
 * deserializer such as Newtonsoft.Json fills them by name.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class Caption
    {
        public string status { set; get; }
        public long user_id { set; get; }
        public double created_at_utc { set; get; }
        public double created_at { set; get; }
        public int bit_flags { set; get; }
        /// <summary>
        /// Nested author object, typed as User rather than User1, which Item uses.
        /// </summary>
        public User user { set; get; }
        public string content_type { set; get; }
        public string text { set; get; }
        public long media_id { set; get; }
        public long pk { set; get; }
        public int type { set; get; }
    }
}
