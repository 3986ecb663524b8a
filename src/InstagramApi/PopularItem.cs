/*
 * Holds one popular media item and its nested explore and user records as plain mutable data.
 * Every public property only reads or writes its private backing field, with no validation,
 * defaults or logic, and nothing is shared between instances. Newtonsoft.Json is imported but no
 * attributes are applied, so any mapping to JSON keys rests on the snake_case property names
 * exactly as written. Nested records are reached by reference through the item's properties, and
 * any of them may be null.
 */
using System;
using Newtonsoft.Json;

namespace InstagramApi
{
		/// <summary>
		/// Data record for one media item. No constructor sets anything, so every field starts at
		/// its type's default until a caller or serializer assigns it.
		/// </summary>
		public class PopularItem
		{
			private String _code;
			private Int32 _max_num_visible_preview_comments;
			private Int32 _like_count;
			private String _id;
			private String _client_cache_key;
			private String _impression_token;
			/// <summary>
			/// Array and object fields stay null, not empty, when never assigned, so callers must
			/// null-check before iterating comments, versions or likers, or reading explore, user,
			/// caption, location or usertags.
			/// </summary>
			private CommentPopular[] _comments;
			/// <summary>
			/// Held as Double rather than an integer type, so fractional values are kept as given
			/// and are not rounded.
			/// </summary>
			private Double _device_timestamp;
			private Int32 _comment_count;
			private Video_VersionsPopular[] _video_versions;
			private Int32 _media_type;
			private String _organic_tracking_token;
			private Boolean _caption_is_edited;
			private Double _taken_at;
			private Int32 _filter_type;
			private ExplorePopular _explore;
			private UserPopular _user;
			/// <summary>
			/// Int64 is needed for values beyond the Int32 limit of 2,147,483,647; a larger value
			/// read into an Int32 would not fit.
			/// </summary>
			private Int64 _pk;
			private Boolean _has_liked;
			private String _explore_context;
			private Boolean _has_more_comments;
			private String _algorithm;
			private Boolean _has_audio;
			private Boolean _photo_of_you;
			private CaptionPopular _caption;
			private Image_VersionsPopular[] _image_versions;
			private LikerPopular[] _likers;
			/// <summary>
			/// Single keeps only about seven significant digits, so a value such as 123.456789 is
			/// rounded to roughly 123.4568.
			/// </summary>
			private Single _lng;
			private LocationPopular _location;
			/// <summary>
			/// Stays 0 when unassigned, which cannot be told apart from a real value of zero
			/// without another signal such as a non-null location.
			/// </summary>
			private Single _lat;
			private UsertagsPopular _usertags;
			
			/// <summary>
			/// Each accessor passes the value straight through, so a setter accepts nulls,
			/// negatives and out-of-range numbers unchanged.
			/// </summary>
			public String code {
				get => _code;
				set => _code = value;
			}
			public Int32 max_num_visible_preview_comments {
				get => _max_num_visible_preview_comments;
				set => _max_num_visible_preview_comments = value;
			}
			public Int32 like_count {
				get => _like_count;
				set => _like_count = value;
			}
			public String id {
				get => _id;
				set => _id = value;
			}
			public String client_cache_key {
				get => _client_cache_key;
				set => _client_cache_key = value;
			}
			public String impression_token {
				get => _impression_token;
				set => _impression_token = value;
			}
			public CommentPopular[] comments {
				get => _comments;
				set => _comments = value;
			}
			public Double device_timestamp {
				get => _device_timestamp;
				set => _device_timestamp = value;
			}
			public Int32 comment_count {
				get => _comment_count;
				set => _comment_count = value;
			}
			public Video_VersionsPopular[] video_versions {
				get => _video_versions;
				set => _video_versions = value;
			}
			public Int32 media_type {
				get => _media_type;
				set => _media_type = value;
			}
			public String organic_tracking_token {
				get => _organic_tracking_token;
				set => _organic_tracking_token = value;
			}
			public Boolean caption_is_edited {
				get => _caption_is_edited;
				set => _caption_is_edited = value;
			}
			public Double taken_at {
				get => _taken_at;
				set => _taken_at = value;
			}
			public Int32 filter_type {
				get => _filter_type;
				set => _filter_type = value;
			}
			public ExplorePopular explore {
				get => _explore;
				set => _explore = value;
			}
			public UserPopular user {
				get => _user;
				set => _user = value;
			}
			public Int64 pk {
				get => _pk;
				set => _pk = value;
			}
			public Boolean has_liked {
				get => _has_liked;
				set => _has_liked = value;
			}
			public String explore_context {
				get => _explore_context;
				set => _explore_context = value;
			}
			public Boolean has_more_comments {
				get => _has_more_comments;
				set => _has_more_comments = value;
			}
			public String algorithm {
				get => _algorithm;
				set => _algorithm = value;
			}
			public Boolean has_audio {
				get => _has_audio;
				set => _has_audio = value;
			}
			public Boolean photo_of_you {
				get => _photo_of_you;
				set => _photo_of_you = value;
			}
			public CaptionPopular caption {
				get => _caption;
				set => _caption = value;
			}
			public Image_VersionsPopular[] image_versions {
				get => _image_versions;
				set => _image_versions = value;
			}
			public LikerPopular[] likers {
				get => _likers;
				set => _likers = value;
			}
			public Single lng {
				get => _lng;
				set => _lng = value;
			}
			public LocationPopular location {
				get => _location;
				set => _location = value;
			}
			public Single lat {
				get => _lat;
				set => _lat = value;
			}
			public UsertagsPopular usertags {
				get => _usertags;
				set => _usertags = value;
			}
			
			
		}
		/// <summary>
		/// Two-field record nested in PopularItem.explore; explanation is null and actor_id is 0
		/// until assigned.
		/// </summary>
		public class ExplorePopular
		{
			private String _explanation;
			private Int64 _actor_id;
			
			public String explanation {
				get => _explanation;
				set => _explanation = value;
			}
			public Int64 actor_id {
				get => _actor_id;
				set => _actor_id = value;
			}
			
			
		}
		/// <summary>
		/// Record nested in PopularItem.user. Its Boolean flags default to false, so an unassigned
		/// flag reads the same as an explicit false.
		/// </summary>
		public class UserPopular
		{
			private String _username;
			private Boolean _has_anonymous_profile_picture;
			private Boolean _is_unpublished;
			private String _profile_pic_url;
			private Boolean _is_favorite;
			private String _full_name;
			/// <summary>
			/// Int64 like PopularItem.pk, but stored separately, so the code here does not keep the
			/// two values in step.
			/// </summary>
			private Int64 _pk;
			private Boolean _is_private;
			
			public String username {
				get => _username;
				set => _username = value;
			}
			public Boolean has_anonymous_profile_picture {
				get => _has_anonymous_profile_picture;
				set => _has_anonymous_profile_picture = value;
			}
			public Boolean is_unpublished {
				get => _is_unpublished;
				set => _is_unpublished = value;
			}
			public String profile_pic_url {
				get => _profile_pic_url;
				set => _profile_pic_url = value;
			}
			public Boolean is_favorite {
				get => _is_favorite;
				set => _is_favorite = value;
			}
			public String full_name {
				get => _full_name;
				set => _full_name = value;
			}
			public Int64 pk {
				get => _pk;
				set => _pk = value;
			}
			public Boolean is_private {
				get => _is_private;
				set => _is_private = value;
			}
			
			
		}
    
}
