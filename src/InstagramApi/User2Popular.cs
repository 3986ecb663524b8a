/*
 * Holds the same five members as User1Popular under a separate type, so an instance of one cannot
 * be assigned to the other without copying.
 */
using System;

namespace InstagramApi
{
    public class User2Popular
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
