using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// One image rendition of a post, with the fields of a video rendition.
    /// </summary>
    [DataContract]
    public class MediaDataImageVersion : MediaDataVideoVersion
    {
    }
}
