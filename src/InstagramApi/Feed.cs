/*
 * Holds a FeedItem array together with a status string, a count, boolean flags and a next_max_id
 * string, each stored as given through pass-through properties with no validation.
 */
namespace InstagramApi
{
    public class Feed
    {
        private string _status;
        /// <summary>
        /// num_results is set independently of items, so it can differ from items.Length; neither
        /// setter updates the other.
        /// </summary>
        private int _numResults;
        private bool _isDirectV2Enabled;
        private bool _autoLoadMoreEnabled;
        /// <summary>
        /// Null until assigned; the getter returns the stored array itself, so editing its elements
        /// through the getter changes this object's contents.
        /// </summary>
        private FeedItem[] _items;
        private bool _moreAvailable;
        private string _nextMaxId;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public int num_results
        {
            get { return _numResults; }
            set { _numResults = value; }
        }

        public bool is_direct_v2_enabled
        {
            get { return _isDirectV2Enabled; }
            set { _isDirectV2Enabled = value; }
        }

        public bool auto_load_more_enabled
        {
            get { return _autoLoadMoreEnabled; }
            set { _autoLoadMoreEnabled = value; }
        }

        public FeedItem[] items
        {
            get { return _items; }
            set { _items = value; }
        }

        public bool more_available
        {
            get { return _moreAvailable; }
            set { _moreAvailable = value; }
        }

        public string next_max_id
        {
            get { return _nextMaxId; }
            set { _nextMaxId = value; }
        }
    }
}
