using InstagramApi;


using Newtonsoft.Json;

namespace InstagramApi
{
    /// <summary>
    /// Only the status string of a like request is read.
    /// </summary>
    public class LikeObject
    {
        public string status { get; set; }
        /// <summary>
        /// The reply's status under the name the views read.
        /// </summary>
        public string Message => status;

    }
}
