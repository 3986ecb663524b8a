/*
 * Holds one media entry parsed from a JSON response. Every public property is a data member with
 * no explicit name, so each property name is also the key it maps to. Nested values such as the
 * caption, comments, image and video versions, location, user, user tags and recipients use their
 * own contract types and are filled in by the same serializer. The class has no logic: values stay
 * exactly as parsed.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace InstagramApi
{
    [DataContract]
    public class MediaDataItem
    {
        [DataMember]
        public MediaDataCaption caption { get; set; }
        [DataMember]
        public string code { get; set; }
        [DataMember]
        public int comment_count { get; set; }
        [DataMember]
        public List<MediaDataComment> comments { get; set; }
        [DataMember]
        public string created_time_display { get; set; }
        [DataMember]
        public double device_timestamp { get; set; }
        [DataMember]
        public int filter_type { get; set; }
        /// <summary>
        /// Kept as a string, unlike the integer comment_count, so the value is stored as text and
        /// not parsed into a number.
        /// </summary>
        [DataMember]
        public string final_comment_count { get; set; }
        [DataMember]
        public string final_like_count { get; set; }
        [DataMember]
        public bool has_liked { get; set; }
        [DataMember]
        public bool has_more_comments { get; set; }
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public List<MediaDataImageVersion> image_versions { get; set; }
        [DataMember]
        public bool is_like_section_visible { get; set; }
        [DataMember]
        public bool is_like_visible { get; set; }
        [DataMember]
        public bool is_tag_visible { get; set; }
        [DataMember]
        public bool is_video_visible { get; set; }
        [DataMember]
        public bool isDirect { get; set; }
        [DataMember]
        public bool isLikeActive { get; set; }
        /// <summary>
        /// Nullable, so a missing or null latitude stays null instead of reading as 0. The same
        /// applies to lng.
        /// </summary>
        [DataMember]
        public double? lat { get; set; }
        [DataMember]
        public int like_count { get; set; }
        [DataMember]
        public string like_image { get; set; }
        [DataMember]
        public double? lng { get; set; }
        [DataMember]
        public MediaDataLocation location { get; set; }
        [DataMember]
        public int media_type { get; set; }
        [DataMember]
        public bool photo_of_you { get; set; }
        /// <summary>
        /// Typed as object, so it holds whatever JSON token type arrives, number or string. Callers
        /// must check its runtime type before using it.
        /// </summary>
        [DataMember]
        public object pk { get; set; }
        [DataMember]
        public List<Recipient> recipients { get; set; }
        [DataMember]
        public long taken_at { get; set; }
        [DataMember]
        public MediaDataUser2 user { get; set; }
        [DataMember]
        public MediaDataUsertags usertags { get; set; }
        [DataMember]
        public List<MediaDataVideoVersion> video_versions { get; set; }
    }
}
