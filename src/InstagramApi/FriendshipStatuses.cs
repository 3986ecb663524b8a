/*
 * Carries an id string and four flags about a relationship between accounts. Each flag sits behind
 * a get/set property that copies straight to or from its backing field. No rule ties the flags
 * together, so following, incoming_request and outgoing_request may all be true at once.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class FriendshipStatuses
    {
        /// <summary>
        /// Kept as a string, unlike the long pk values in the other classes here.
        /// </summary>
        private string _id;
        private bool _following;
        private bool _incomingRequest;
        private bool _outgoingRequest;
        private bool _isPrivate;

        public string id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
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
