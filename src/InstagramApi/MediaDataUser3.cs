using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// A comment's author: the fields of MediaDataUser, with a long key.
    /// </summary>
    [DataContract]
    public class MediaDataUser3
    {
        [DataMember]
        public string full_name { get; set; }
        [DataMember]
        public bool is_private { get; set; }
        [DataMember]
        public long pk { get; set; }
        [DataMember]
        public string profile_pic_url { get; set; }
        [DataMember]
        public string username { get; set; }
    }
}
