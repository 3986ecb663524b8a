using Newtonsoft.Json;

namespace InstagramApi
{
    /// <summary>
    /// A single comment inside a Comments page, carrying its author's basic profile in user.
    /// </summary>
    public class CommentComments
    {
        private long _mediaId;
        private string _text;
        private long _createdAt;
        private User1Comments _user;
        private long _pk;

        /// <summary>
        /// The id of the commented media, as long. Values beyond the long range fail
        /// deserialization.
        /// </summary>
        public long media_id
        {
            get
            {
                try
                {
                    return _mediaId;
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
                    _mediaId = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The comment text exactly as sent, possibly empty.
        /// </summary>
        public string text
        {
            get
            {
                try
                {
                    return _text;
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
                    _text = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// A numeric creation time as sent. No unit conversion is applied here.
        /// </summary>
        public long created_at
        {
            get
            {
                try
                {
                    return _createdAt;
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
                    _createdAt = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The author's basic profile. It is null when the reply omits it.
        /// </summary>
        public User1Comments user
        {
            get
            {
                try
                {
                    return _user;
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
                    _user = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The comment's own id. It differs from user.pk, which identifies the author.
        /// </summary>
        public long pk
        {
            get
            {
                try
                {
                    return _pk;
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
                    _pk = value;
                }
                catch
                {
                    throw;
                }
            }
        }
    }
}
