/*
 * Describes an account's profile and contact details as thirteen read-write properties, each
 * mapping one-to-one onto a private field with no validation, trimming or formatting. Phone data
 * appears twice: phone_number is a string, while country_code and national_number are separate
 * longs, and nothing here keeps the two forms consistent. Json.NET, imported here, matches these
 * snake_case property names against object keys by default.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class SettingsUser
    {
        private string _username;
        private string _phoneNumber;
        /// <summary>
        /// This is only a flag, since the picture address itself lives in profile_pic_url, and the
        /// two are not kept in step here.
        /// </summary>
        private bool _hasAnonymousProfilePicture;
        private long _countryCode;
        /// <summary>
        /// A number rather than a string or enum, and this class attaches no meaning to its values.
        /// </summary>
        private long _gender;
        /// <summary>
        /// Stored as a long, so leading zeros cannot be kept: a national number written 0123 holds
        /// 123.
        /// </summary>
        private long _nationalNumber;
        private string _profilePicUrl;
        private string _biography;
        private string _fullName;
        /// <summary>
        /// Has the same name and type as the pk fields in User1Comments and CommentComments, but
        /// nothing here links them.
        /// </summary>
        private long _pk;
        private string _email;
        private bool _isPrivate;
        /// <summary>
        /// Stored as given, with no check that it is a well-formed URL, and null until assigned.
        /// </summary>
        private string _externalUrl;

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

        public string phone_number
        {
            get
            {
                return _phoneNumber;
            }
            set
            {
                _phoneNumber = value;
            }
        }

        public bool has_anonymous_profile_picture
        {
            get
            {
                return _hasAnonymousProfilePicture;
            }
            set
            {
                _hasAnonymousProfilePicture = value;
            }
        }

        public long country_code
        {
            get
            {
                return _countryCode;
            }
            set
            {
                _countryCode = value;
            }
        }

        public long gender
        {
            get
            {
                return _gender;
            }
            set
            {
                _gender = value;
            }
        }

        public long national_number
        {
            get
            {
                return _nationalNumber;
            }
            set
            {
                _nationalNumber = value;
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

        public string biography
        {
            get
            {
                return _biography;
            }
            set
            {
                _biography = value;
            }
        }

        public string full_name
        {
            get
            {
                return _fullName;
            }
            set
            {
                _fullName = value;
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

        public string email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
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

        public string external_url
        {
            get
            {
                return _externalUrl;
            }
            set
            {
                _externalUrl = value;
            }
        }
    }
}
