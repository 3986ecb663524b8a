using Newtonsoft.Json;

namespace InstagramApi
{
    /// <summary>
    /// Holds one reply about the relationship between the signed-in account and another account.
    /// Keys missing from the JSON leave each flag false and status null.
    /// </summary>
    public class GetIntoSubscription
    {
        private string _status;
        private bool _incomingRequest;
        private bool _outgoingRequest;
        private bool _following;
        private bool _followedBy;
        private bool _blocking;
        private bool _isPrivate;

        /// <summary>
        /// Status string from the reply envelope, kept exactly as the service sent it. No value is
        /// checked here.
        /// </summary>
        public string status
        {
            get
            {
                try
                {
                    return _status;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _status = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// True when the other account has asked to follow the signed-in account and that request
        /// is still pending.
        /// </summary>
        public bool incoming_request
        {
            get
            {
                try
                {
                    return _incomingRequest;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _incomingRequest = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// True when the signed-in account has sent a follow request that has not yet been
        /// accepted. This can be true while following is false.
        /// </summary>
        public bool outgoing_request
        {
            get
            {
                try
                {
                    return _outgoingRequest;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _outgoingRequest = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The property names are snake_case because Json.NET binds keys to them by name and there
        /// is no JsonProperty mapping. Renaming one stops that key from being read, and the
        /// property then silently stays at its default.
        /// </summary>
        public bool following
        {
            get
            {
                try
                {
                    return _following;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _following = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Tracks the reverse direction of following. It is independent of following, so both,
        /// either or neither can be true.
        /// </summary>
        public bool followed_by
        {
            get
            {
                try
                {
                    return _followedBy;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _followedBy = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// A separate flag from the follow flags. Nothing here clears following when blocking is
        /// set.
        /// </summary>
        public bool blocking
        {
            get
            {
                try
                {
                    return _blocking;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _blocking = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Privacy of the other account. Together with outgoing_request, it shows whether a follow
        /// went through or is still waiting for approval.
        /// </summary>
        public bool is_private
        {
            get
            {
                try
                {
                    return _isPrivate;
                }
                catch
                {
                    throw;
                }
            }
            set
            {
                try
                {
                    _isPrivate = value;
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
