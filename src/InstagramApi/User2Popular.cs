using System;

namespace InstagramApi
{
    /// <summary>
    /// Profile data of a tagged person.
    /// </summary>
    public class User2Popular
    {
        public string username
        {
            get;
            set;
        }

        /// <summary>
        /// Declared as Int32, unlike the Int64 ids elsewhere. A JSON value beyond Int32 range makes
        /// deserialization throw.
        /// </summary>
        public Int32 pk
        {
            get;
            set;
        }

        public string profile_pic_url
        {
            get;
            set;
        }

        public bool is_private
        {
            get;
            set;
        }

        public string full_name
        {
            get;
            set;
        }

    }
}
