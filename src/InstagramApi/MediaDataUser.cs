/*
 * Carries a user's profile fields as a data contract whose property names double as wire names,
 * and serves as the nested user of a caption.
 */
using System.Runtime.Serialization;

namespace InstagramApi
{
    [DataContract]
    public class MediaDataUser
    {

        private string fullName;
        /// <summary>
        /// Reads as false when the member is absent, the same as an explicit false.
        /// </summary>
        private bool isPrivate;
        /// <summary>
        /// Numeric id that is zero when absent, unlike the caption's object-typed pk.
        /// </summary>
        private long primaryKey;
        /// <summary>
        /// Kept as the raw string; nothing here checks that it is a valid URL.
        /// </summary>
        private string profilePicUrl;
        private string userName;

        [DataMember]
        public string full_name
        {
            get
            {
                return fullName;
            }
            set
            {
                fullName = value;
            }
        }

        [DataMember]
        public bool is_private
        {
            get
            {
                return isPrivate;
            }
            set
            {
                isPrivate = value;
            }
        }

        [DataMember]
        public long pk
        {
            get
            {
                return primaryKey;
            }
            set
            {
                primaryKey = value;
            }
        }

        [DataMember]
        public string profile_pic_url
        {
            get
            {
                return profilePicUrl;
            }
            set
            {
                profilePicUrl = value;
            }
        }

        [DataMember]
        public string username
        {
            get
            {
                return userName;
            }
            set
            {
                userName = value;
            }
        }

       


        
    }
}
