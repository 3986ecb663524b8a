/*
 * Holds a status string and six relationship flags, each behind a property that stores and returns
 * its own field with nothing computed. It shares following, incoming_request, outgoing_request and
 * is_private with FriendshipStatuses but is a separate type, so no values pass between the two. It
 * also adds followed_by and blocking and has no id.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class GetIntoSubscription
    {
        /// <summary>
        /// Free text with no set of allowed values checked here, and null until assigned.
        /// </summary>
        private string _status;
        private bool _incomingRequest;
        private bool _outgoingRequest;
        private bool _following;
        private bool _followedBy;
        /// <summary>
        /// Like the other bools, this is false until set, so an unset flag reads the same as an
        /// explicit false.
        /// </summary>
        private bool _blocking;
        private bool _isPrivate;

        public string status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public bool incoming_request
        {
            get
            {
                return _incomingRequest;
            }
            set
            {
                _incomingRequest = value;
            }
        }

        public bool outgoing_request
        {
            get
            {
                return _outgoingRequest;
            }
            set
            {
                _outgoingRequest = value;
            }
        }

        public bool following
        {
            get
            {
                return _following;
            }
            set
            {
                _following = value;
            }
        }

        public bool followed_by
        {
            get
            {
                return _followedBy;
            }
            set
            {
                _followedBy = value;
            }
        }

        public bool blocking
        {
            get
            {
                return _blocking;
            }
            set
            {
                _blocking = value;
            }
        }

        public bool is_private
        {
            get
            {
                return _isPrivate;
            }
            set
            {
                _isPrivate = value;
            }
        }
    }
}
