/*
 * Holds one comment record as a data contract, shaped like the caption contract but with
 * timestamps, a display string and a long pk. The serializer matches members by property name, and
 * each getter and setter only forwards to its private field, so writing the object back out gives
 * the values that were read.
 */
using System.Runtime.Serialization;

namespace InstagramApi
{
    [DataContract]
    public class MediaDataComment
    {

        private string contentType;
        /// <summary>
        /// The two long stamps, created_at and created_at_utc, are kept as received; nothing here
        /// converts between them or checks that they agree.
        /// </summary>
        private long createdAt;
        private long createdAtUtc;
        /// <summary>
        /// Text form of the time as supplied, kept apart from the numeric stamps.
        /// </summary>
        private string createdTimeDisplay;
        /// <summary>
        /// Typed as object like the caption's media_id, so its runtime type depends on the
        /// serializer and the payload.
        /// </summary>
        private object mediaId;
        /// <summary>
        /// Unlike the caption's object-typed pk, this is a long and reads as zero when the member
        /// is absent.
        /// </summary>
        private long primaryKey;
        private string statusValue;
        private string textValue;
        private int typeValue;
        /// <summary>
        /// The author uses MediaDataUser3 rather than the MediaDataUser type the caption uses, so
        /// code handling both must not assume one user shape.
        /// </summary>
        private MediaDataUser3 userValue;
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
        public long created_at
        {
            get
            {
                return createdAt;
            }
            set
            {
                createdAt = value;
            }
        }

        [DataMember]
        public long created_at_utc
        {
            get
            {
                return createdAtUtc;
            }
            set
            {
                createdAtUtc = value;
            }
        }

        [DataMember]
        public string created_time_display
        {
            get
            {
                return createdTimeDisplay;
            }
            set
            {
                createdTimeDisplay = value;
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
        public MediaDataUser3 user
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
