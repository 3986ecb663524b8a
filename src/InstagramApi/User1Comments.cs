using Newtonsoft.Json;

namespace InstagramApi
{
    /// <summary>
    /// The commenter's basic profile attached to each CommentComments. It holds fewer fields than
    /// SettingsUser.
    /// </summary>
    public class User1Comments
    {
        /// <summary>
        /// Bound by key name, so this must stay "username" to be filled.
        /// </summary>
        private string _username;
        private string _profilePicUrl;
        private long _pk;
        private bool _isPrivate;

        public string username
        {
            get
            {
                try
                {
                    return _username;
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
                    _username = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The picture address as a string, not validated.
        /// </summary>
        public string profile_pic_url
        {
            get
            {
                try
                {
                    return _profilePicUrl;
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
                    _profilePicUrl = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// The author's numeric id. It matches SettingsUser.pk for the same account, so it can be
        /// used to spot the signed-in user's own comments.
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

        /// <summary>
        /// Reads false when absent, the same as a public account.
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
