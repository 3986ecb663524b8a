/*
 * Wraps an array of CommentComments records together with a next_max_id value, and both properties
 * only store and return what they are given.
 */
using Newtonsoft.Json;

namespace InstagramApi
{
    public class Comments
    {
        /// <summary>
        /// Null until assigned, because no empty array is created.
        /// </summary>
        private CommentComments[] _comments;
        private long _nextMaxId;

        public CommentComments[] comments
        {
            get
            {
                return _comments;
            }
            set
            {
                _comments = value;
            }
        }

        public long next_max_id
        {
            get
            {
                return _nextMaxId;
            }
            set
            {
                _nextMaxId = value;
            }
        }
    }
}
