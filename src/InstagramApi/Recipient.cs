using System.Runtime.Serialization;

namespace InstagramApi
{
    /// <summary>
    /// A user the post was sent to, with the fields of MediaDataUser.
    /// </summary>
    [DataContract]
    public class Recipient : MediaDataUser
    {
    }
}
