/*
 * Holds a user's name, numeric pk, picture URL, privacy flag and full name as plain
 * auto-properties. Its members match User2Popular's exactly, with no shared base type.
 */
using System;

namespace InstagramApi
{
    public class User1Popular
    {
        public string username
        {
            get;
            set;
        }

        public Int64 pk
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
