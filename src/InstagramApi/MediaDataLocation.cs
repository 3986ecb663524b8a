using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// Place attached to a post, with the fields of Location.
    /// </summary>
    [DataContract]
    public class MediaDataLocation
    {
        [DataMember]
        public string external_source { get; set; }
        [DataMember]
        public string city { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public long facebook_places_id { get; set; }
        [DataMember]
        public object external_id { get; set; }
        [DataMember]
        public string state { get; set; }
        [DataMember]
        public string address { get; set; }
        [DataMember]
        public float lat { get; set; }
        [DataMember]
        public int pk { get; set; }
        [DataMember]
        public float lng { get; set; }
        [DataMember]
        public string foursquare_v2_id { get; set; }
    }
}
