/*
 * Describes one video rendition by its pixel size, a type code and its URL, each mapped by member
 * name.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace InstagramApi
{
    [DataContract]
    public class MediaDataVideoVersion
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
