using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// A user the post was sent to, with the fields of MediaDataUser.
    /// </summary>
    [DataContract]
    public class Recipient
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
