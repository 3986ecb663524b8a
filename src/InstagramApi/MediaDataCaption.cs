/*
 * Holds a caption record as a data contract: each [DataMember] property uses its own name as the
 * wire name, so a DataContract serializer reads and writes members such as content_type and
 * user_id through the getters and setters into the private backing fields.
 */
using System.Runtime.Serialization;

namespace InstagramApi
{
    [DataContract]
    public class MediaDataCaption
    {

        private string contentType;
        /// <summary>
        /// Typed as object, so whatever value the deserializer produces is kept as is, and readers
        /// must test its runtime type before use; pk below works the same way.
        /// </summary>
        private object mediaId;
        private object primaryKey;
        private string statusValue;
        private string textValue;
        private int typeValue;
        /// <summary>
        /// Nested contract for the caption's author; it stays null when the payload has no user
        /// member.
        /// </summary>
        private MediaDataUser userValue;
        /// <summary>
        /// Stays zero when the member is absent, because none of these data members is marked as
        /// required.
        /// </summary>
        private long userId;

        [DataMember]
        public string content_type
        {
            get
            {
                return contentType;
            }
            set
            {
                contentType = value;
            }
        }

        [DataMember]
        public object media_id
        {
            get
            {
                return mediaId;
            }
            set
            {
                mediaId = value;
            }
        }

        [DataMember]
        public object pk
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
        public string status
        {
            get
            {
                return statusValue;
            }
            set
            {
                statusValue = value;
            }
        }

        [DataMember]
        public string text
        {
            get
            {
                return textValue;
            }
            set
            {
                textValue = value;
            }
        }

        [DataMember]
        public int type
        {
            get
            {
                return typeValue;
            }
            set
            {
                typeValue = value;
            }
        }

        [DataMember]
        public MediaDataUser user
        {
            get
            {
                return userValue;
            }
            set
            {
                userValue = value;
            }
        }

        [DataMember]
        public long user_id
        {
            get
            {
                return userId;
            }
            set
            {
                userId = value;
            }
        }
      
        
    }
}
