/*
 * Holds one comment as plain auto-properties, with the same member names as CaptionPopular but
 * every numeric member stored as Int64.
 */
using System;

namespace InstagramApi
{
    public class CommentPopular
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

        public Int64 created_at_utc
        {
            get;
            set;
        }

        /// <summary>
        /// Integer here, so a fractional part that CaptionPopular.created_at keeps as a double
        /// cannot be held.
        /// </summary>
        public Int64 created_at
        {
            get;
            set;
        }

        /// <summary>
        /// Zero until assigned, like every numeric member here.
        /// </summary>
        public Int64 bit_flags
        {
            get;
            set;
        }

        public User3Popular user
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

        public Int64 type
        {
            get;
            set;
        }

    }
}
