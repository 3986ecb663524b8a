/*
 * Holds one user's username, numeric pk, full name, profile picture string and privacy flag as
 * plain pass-through properties with no validation.
 */
namespace InstagramApi
{
    public class UserFeed
    {
        private string _username;
        private long _pk;
        private string _profilePicUrl;
        /// <summary>
        /// False by default until the setter runs, so an object whose value was never assigned
        /// reads as not private.
        /// </summary>
        private bool _isPrivate;
        private string _fullName;

        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        public long pk
        {
            get { return _pk; }
            set { _pk = value; }
        }

        public string profile_pic_url
        {
            get { return _profilePicUrl; }
            set { _profilePicUrl = value; }
        }

        public bool is_private
        {
            get { return _isPrivate; }
            set { _isPrivate = value; }
        }

        public string full_name
        {
            get { return _fullName; }
            set { _fullName = value; }
        }
    }
}
