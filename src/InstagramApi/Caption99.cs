/*
 * Holds a caption as plain settable properties: its text and content type, the author as a User99,
 * and ids tying it to media.
 */
using InstagramApi;


using Newtonsoft.Json;
namespace InstagramApi
{
    public class Caption99
    {
        public long user_id { get; set; }
        /// <summary>
        /// Typed as object, so any value, numeric, textual or null, can be stored here without a
        /// fixed type.
        /// </summary>
        public object created_at_utc { get; set; }
        public object created_at { get; set; }
        public User99 user { get; set; }
        public string content_type { get; set; }
        public string text { get; set; }
        public long media_id { get; set; }
        public long pk { get; set; }
        public int type { get; set; }
    }
}
