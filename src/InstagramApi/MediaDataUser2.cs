using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// The post's author, with the fields of User1.
    /// </summary>
    [DataContract]
    public class MediaDataUser2
    {
        [DataMember]
        public string username { get; set; }
        [DataMember]
        public string full_name { get; set; }
        [DataMember]
        public string profile_pic_url { get; set; }
        [DataMember]
        public bool is_unpublished { get; set; }
        [DataMember]
        public long pk { get; set; }
        [DataMember]
        public bool is_private { get; set; }
    }
}
