/*
 * Holds the short account summary attached to a comment: username, profile picture address,
 * numeric pk and privacy flag. Each is a pass-through property over its own field.
 * CommentComments.user references an instance of this type.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class User1Comments
    {
        private string _username;
        private string _profilePicUrl;
        /// <summary>
        /// Shares its name with CommentComments.pk, but the two store separate values.
        /// </summary>
        private long _pk;
        private bool _isPrivate;

        public string username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;
            }
        }

        public string profile_pic_url
        {
            get
            {
                return _profilePicUrl;
            }
            set
            {
                _profilePicUrl = value;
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
