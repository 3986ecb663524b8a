/*
 * Holds one comment record (media_id, text, created_at, user and pk) as read-write properties,
 * each a plain pass-through to its own private field with no checks or conversion. Its user
 * property nests a User1Comments object, and Comments groups these records in an array next to a
 * paging value.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class CommentComments
    {
        private long _mediaId;
        private string _text;
        private long _createdAt;
        private User1Comments _user;
        /// <summary>
        /// Like every long field here, this is 0 until set, so an unset value cannot be told apart
        /// from a real zero.
        /// </summary>
        private long _pk;

        public long media_id
        {
            get
            {
                return _mediaId;
            }
            set
            {
                _mediaId = value;
            }
        }

        public string text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }

        public long created_at
        {
            get
            {
                return _createdAt;
            }
            set
            {
                _createdAt = value;
            }
        }

        public User1Comments user
        {
            get
            {
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        public long pk
        {
            get
            {
                return _pk;
            }
            set
            {
                _pk = value;
            }
        }
    }
}
