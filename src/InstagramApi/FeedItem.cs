/*
 * Holds one feed entry, grouping scalar values with nested LikerFeed, Comment, CaptionFeed,
 * User1Feed and image and video version arrays. Each property only reads or writes its private
 * field, so nothing is computed, validated or kept in sync between fields. Numbers default to 0,
 * booleans to false and references, arrays included, to null until a setter runs.
 */
namespace InstagramApi
{
    public class FeedItem
    {
        private string _organicTrackingToken;
        private string _clientCacheKey;
        private string _code;
        /// <summary>
        /// Stored independently of the comments array; nothing here sets it from that array's
        /// length or from comment_count, which can likewise differ from comments.Length.
        /// </summary>
        private bool _hasMoreComments;
        /// <summary>
        /// likers and like_count are separate values; setting one leaves the other unchanged, so
        /// like_count need not equal likers.Length.
        /// </summary>
        private LikerFeed[] _likers;
        private bool _captionIsEdited;
        /// <summary>
        /// taken_at and device_timestamp are doubles stored as given, with no unit conversion or
        /// comparison between them.
        /// </summary>
        private double _takenAt;
        private bool _photoOfYou;
        private int _maxNumVisiblePreviewComments;
        private Comment[] _comments;
        private double _deviceTimestamp;
        private CaptionFeed _caption;
        private int _commentCount;
        private int _likeCount;
        private User1Feed _user;
        /// <summary>
        /// media_type is a plain int; no values are defined or checked here, and nothing ties it to
        /// which version arrays are filled.
        /// </summary>
        private int _mediaType;
        /// <summary>
        /// pk is a long and id is a string; both are kept with no check that one matches the other.
        /// </summary>
        private long _pk;
        private bool _hasLiked;
        private string _id;
        /// <summary>
        /// The getters for image_versions and video_versions return the stored arrays themselves,
        /// not copies, so changing their elements alters this item.
        /// </summary>
        private Image_VersionsFeed[] _imageVersions;
        private Video_VersionsFeed[] _videoVersions;
        private int _filterType;

        public string organic_tracking_token
        {
            get { return _organicTrackingToken; }
            set { _organicTrackingToken = value; }
        }

        public string client_cache_key
        {
            get { return _clientCacheKey; }
            set { _clientCacheKey = value; }
        }

        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        public bool has_more_comments
        {
            get { return _hasMoreComments; }
            set { _hasMoreComments = value; }
        }

        public LikerFeed[] likers
        {
            get { return _likers; }
            set { _likers = value; }
        }

        public bool caption_is_edited
        {
            get { return _captionIsEdited; }
            set { _captionIsEdited = value; }
        }

        public double taken_at
        {
            get { return _takenAt; }
            set { _takenAt = value; }
        }

        public bool photo_of_you
        {
            get { return _photoOfYou; }
            set { _photoOfYou = value; }
        }

        public int max_num_visible_preview_comments
        {
            get { return _maxNumVisiblePreviewComments; }
            set { _maxNumVisiblePreviewComments = value; }
        }

        public Comment[] comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

        public double device_timestamp
        {
            get { return _deviceTimestamp; }
            set { _deviceTimestamp = value; }
        }

        public CaptionFeed caption
        {
            get { return _caption; }
            set { _caption = value; }
        }

        public int comment_count
        {
            get { return _commentCount; }
            set { _commentCount = value; }
        }

        public int like_count
        {
            get { return _likeCount; }
            set { _likeCount = value; }
        }

        public User1Feed user
        {
            get { return _user; }
            set { _user = value; }
        }

        public int media_type
        {
            get { return _mediaType; }
            set { _mediaType = value; }
        }

        public long pk
        {
            get { return _pk; }
            set { _pk = value; }
        }

        public bool has_liked
        {
            get { return _hasLiked; }
            set { _hasLiked = value; }
        }

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Image_VersionsFeed[] image_versions
        {
            get { return _imageVersions; }
            set { _imageVersions = value; }
        }

        public Video_VersionsFeed[] video_versions
        {
            get { return _videoVersions; }
            set { _videoVersions = value; }
        }

        public int filter_type
        {
            get { return _filterType; }
            set { _filterType = value; }
        }
    }
}
