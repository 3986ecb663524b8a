using InstagramApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class ModelTests
    {
        private const string UserFeedPage = @"{""status"":""ok"",""num_results"":1,""more_available"":true,""next_max_id"":""41_7"",""items"":[{
            ""id"":""42_7"",""pk"":42,""like_count"":3,""has_liked"":true,
            ""location"":{""external_source"":""facebook_places"",""city"":""paris"",""name"":""louvre"",""facebook_places_id"":3000000000,""external_id"":7,
                ""state"":""idf"",""address"":""rue de rivoli"",""lat"":48.5,""pk"":11,""lng"":2.25,""foursquare_v2_id"":""4adcda""},
            ""usertags"":{""entries"":[{""position"":[0.25,0.5],""user"":{""username"":""tagged"",""pk"":3000000012,""profile_pic_url"":""http://t/12.jpg"",""is_private"":true,""full_name"":""tag one""}}]},
            ""likers"":[{""username"":""liker"",""pk"":3000000013,""profile_pic_url"":""http://t/13.jpg"",""is_private"":true,""full_name"":""like one""}],
            ""comments"":[{""text"":""nice"",""user"":{""username"":""critic"",""pk"":5000000000,""profile_pic_url"":""http://t/14.jpg"",""is_private"":true,""full_name"":""crit one""}}],
            ""image_versions"":[{""url"":""http://t/42.jpg"",""width"":640,""type"":1,""height"":480}],
            ""video_versions"":[{""url"":""http://t/42.mp4"",""width"":320,""type"":101,""height"":240}]}]}";

        private const string TagFeedPage = @"{""status"":""ok"",""num_results"":2,""auto_load_more_enabled"":true,""more_available"":true,""next_max_id"":""9_1"",
            ""items"":[{""id"":""10_1"",""pk"":10,""like_count"":1}]}";

        /// <summary>
        /// Binding fills every field through the dispatcher's setters and writing the object back
        /// reads each through its getter, so a number off in the table changes the text or throws.
        /// </summary>
        [Fact]
        public void FeedPagesBindThroughTheDispatcher()
        {
            var feed = JsonConvert.DeserializeObject<Rootobject>(UserFeedPage);
            var tags = JsonConvert.DeserializeObject<Rootobject99>(TagFeedPage);

            Assert.Equal(1, feed.items[0].image_versions[0].type);
            Assert.Equal("tagged", feed.items[0].usertags.Entries[0].user.username);
            Assert.Equal(5000000000, feed.items[0].comments[0].user.pk);
            Assert.Equal("9_1", tags.next_max_id);
            Assert.Equal("10_1", tags.items[0].id);

            AssertSame(UserFeedPage, feed);
            AssertSame(TagFeedPage, tags);
        }

        /// <summary>
        /// Ten-digit times keep every second and account ids beyond Int32 bind.
        /// </summary>
        [Fact]
        public void PostsKeepTimesAndLargeIds()
        {
            var feed = JsonConvert.DeserializeObject<Rootobject>(@"{""items"":[{""taken_at"":1700000123,""caption"":{""created_at"":1700000123}}]}");
            var popular = JsonConvert.DeserializeObject<Popular>(@"{""items"":[{""taken_at"":1700000123,""caption"":{""created_at"":1700000123.5}}]}");
            var media = JsonConvert.DeserializeObject<MediaDataItem>(@"{""caption"":{""user_id"":3000000001,""user"":{""pk"":3000000001}},
                ""comments"":[{""user_id"":3000000002}],""usertags"":{""in"":[{""user"":{""pk"":3000000003}}]},""recipients"":[{""pk"":3000000004}]}");

            Assert.Equal(1700000123, feed.items[0].taken_at);
            Assert.Equal(1700000123, feed.items[0].caption.created_at);
            Assert.Equal(1700000123, popular.items[0].taken_at);
            Assert.Equal(1700000123.5, popular.items[0].caption.created_at);
            Assert.Equal(3000000001L, media.caption.user_id);
            Assert.Equal(3000000001L, media.caption.user.pk);
            Assert.Equal(3000000002L, media.comments[0].user_id);
            Assert.Equal(3000000003L, media.usertags.@in[0].user.pk);
            Assert.Equal(3000000004L, media.recipients[0].pk);
        }

        private static void AssertSame(string json, object page)
        {
            var written = JsonConvert.SerializeObject(page, new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore
            });
            Assert.True(JToken.DeepEquals(JToken.Parse(json), JToken.Parse(written.ToLowerInvariant())), written);
        }
    }
}
