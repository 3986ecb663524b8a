using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// A comment's author, with the fields of MediaDataUser.
    /// </summary>
    [DataContract]
    public class MediaDataUser3 : MediaDataUser
    {
    }
}
