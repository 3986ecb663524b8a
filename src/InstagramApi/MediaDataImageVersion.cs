using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// One image rendition of a post, shaped like MediaDataVideoVersion.
    /// </summary>
    [DataContract]
    public class MediaDataImageVersion
    {
        [DataMember]
        public int height { get; set; }
        [DataMember]
        public int type { get; set; }
        [DataMember]
        public string url { get; set; }
        [DataMember]
        public int width { get; set; }
    }
}
