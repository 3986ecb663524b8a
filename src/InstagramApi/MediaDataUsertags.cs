using System.Collections.Generic;
using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// The people tagged in a post, listed under the key "in".
    /// </summary>
    [DataContract]
    public class MediaDataUsertags
    {
        [DataMember]
        public List<InPopular> @in { get; set; }
    }
}
