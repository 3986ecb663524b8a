/*
 * Holds one caption as plain get/set properties with no logic or validation. Unset strings and
 * user stay null, and numbers stay zero.
 */
using System;

namespace InstagramApi
{
    public class CaptionPopular
    {
        public string status
        {
            get;
            set;
        }

        public Int64 user_id
        {
            get;
            set;
        }

        /// <summary>
        /// Int32 caps this at 2,147,483,647, whereas CommentPopular stores the same-named value as
        /// Int64.
        /// </summary>
        public Int32 created_at_utc
        {
            get;
            set;
        }

        /// <summary>
        /// A double, unlike the integer created_at_utc beside it.
        /// </summary>
        public double created_at
        {
            get;
            set;
        }

        public Int32 bit_flags
        {
            get;
            set;
        }

        public User1Popular user
        {
            get;
            set;
        }

        public string content_type
        {
            get;
            set;
        }

        public string text
        {
            get;
            set;
        }

        public Int64 media_id
        {
            get;
            set;
        }

        public Int64 pk
        {
            get;
            set;
        }

        public Int32 type
        {
            get;
            set;
        }

    }
}
