using System;

namespace InstagramApi
{
    /// <summary>
    /// A request the service refused or that failed; the message is the reply's message.
    /// </summary>
    public class InstagramException : Exception
    {
        public InstagramException(string message) : base(message)
        {
        }
    }
}
