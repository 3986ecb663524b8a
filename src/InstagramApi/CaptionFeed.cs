/*
 * Holds the values of one caption as plain settable properties, each backed by a private field
 * with no checks, defaults or derived values, and links to the author through a UserFeed instance.
 */
namespace InstagramApi
{
    public class CaptionFeed
    {
        private string _status;
        private long _userId;
        /// <summary>
        /// created_at_utc is an int while created_at is a double; the two are stored separately,
        /// and nothing here converts between them or keeps them in agreement.
        /// </summary>
        private int _createdAtUtc;
        private double _createdAt;
        /// <summary>
        /// Stored as a plain int; no flag values are defined or tested here.
        /// </summary>
        private int _bitFlags;
        /// <summary>
        /// Null until assigned, since the class sets no defaults.
        /// </summary>
        private UserFeed _user;
        private string _contentType;
        private string _text;
        private long _mediaId;
        private long _pk;
        private int _type;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        public long user_id
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public int created_at_utc
        {
            get { return _createdAtUtc; }
            set { _createdAtUtc = value; }
        }

        public double created_at
        {
            get { return _createdAt; }
            set { _createdAt = value; }
        }

        public int bit_flags
        {
            get { return _bitFlags; }
            set { _bitFlags = value; }
        }

        public UserFeed user
        {
            get { return _user; }
            set { _user = value; }
        }

        public string content_type
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        public long media_id
        {
            get { return _mediaId; }
            set { _mediaId = value; }
        }

        public long pk
        {
            get { return _pk; }
            set { _pk = value; }
        }

        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
