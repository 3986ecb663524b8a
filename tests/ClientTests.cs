using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using InstagramApi;
using Server;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the stand-in service on a free local port and points the client at it.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        private readonly Host host = new Host();

        public ServiceFixture()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            host.Start($"http://127.0.0.1:{port}/");
            Instagram.Uri = new Uri($"http://127.0.0.1:{port}/");
        }

        public void Dispose() => host.Dispose();
    }

    public class ClientTests : IClassFixture<ServiceFixture>
    {
        private static readonly byte[] Jpeg = { 0xFF, 0xD8, 0xFF, 0xD9 };

        public ClientTests(ServiceFixture service)
        {
        }

        private static string NewName() => "u" + Guid.NewGuid().ToString("N").Substring(0, 10);

        private static Instagram SignedUp(out long pk)
        {
            var client = new Instagram();
            pk = client.SignUp(NewName(), "secret1").user.pk;
            return client;
        }

        private static string Refusal(Action call) => Assert.Throws<InstagramException>(call).Message;

        [Fact]
        public void SignUpThenSignIn()
        {
            var name = NewName();
            Assert.Equal(name, new Instagram().SignUp(name, "secret1").user.username);
            var client = new Instagram();
            Assert.Equal("ok", client.SignIn(name, "secret1").status);
            Assert.Equal(name, client.Login);
            var cookies = client.Cookies.GetCookies(Instagram.Uri);
            Assert.Equal(name, cookies.ParseValueByKey("ds_user"));
            Assert.NotNull(cookies.ParseValueByKey("sessionid"));

            Assert.Equal("bad_password", Refusal(() => new Instagram().SignIn(name, "wrong")));
            Assert.Equal("username_taken", Refusal(() => new Instagram().SignUp(name, "other1")));
            Assert.Equal("user_not_found", Refusal(() => new Instagram().ResetPassword(NewName())));
            Assert.Equal("ok", new Instagram().ResetPassword(name).status);
            Assert.Equal("login_required", Refusal(() => new Instagram().Timeline(null)));
        }

        [Fact]
        public void PostFollowFindAndLike()
        {
            var author = SignedUp(out var authorPk);
            Assert.Equal("ok", author.Post("first light", Jpeg).status);
            var reader = SignedUp(out _);
            Assert.Empty(reader.Timeline(null).items);

            reader.Follow(authorPk);
            var item = reader.Timeline(null).items.Single();
            Assert.Equal("first light", item.caption.text);
            Assert.Equal(authorPk, item.user.pk);

            Assert.Equal("ok", reader.Like(item.id, true).Message);
            item = reader.Timeline(null).items.Single();
            Assert.True(item.has_liked);
            Assert.Equal(1, item.like_count);
            Assert.Equal("ok", reader.Like(item.id, false).Message);
            item = reader.Timeline(null).items.Single();
            Assert.False(item.has_liked);
            Assert.Equal(0, item.like_count);
        }

        [Fact]
        public void TimelinePagesByMaxId()
        {
            var author = SignedUp(out _);
            for (int i = 0; i < 12; i++)
                author.Post("post " + i, Jpeg);

            var first = author.Timeline(null);
            Assert.True(first.more_available);
            Assert.Equal("post 11", first.items[0].caption.text);
            var second = author.Timeline(first.next_max_id);
            Assert.False(second.more_available);
            Assert.Equal(new[] { "post 1", "post 0" }, second.items.Select(i => i.caption.text));
        }

        [Fact]
        public void CommentAndReadBack()
        {
            var author = SignedUp(out _);
            author.Post("a view", Jpeg);
            var id = author.Timeline(null).items[0].id;

            Assert.NotEqual(0, author.Comment(id, "lovely").comment.media_id);
            var comment = author.GetComments(id).comments.Single();
            Assert.Equal("lovely", comment.text);
            Assert.Equal(author.Login, comment.user.username);
            Assert.Equal("lovely", author.Timeline(null).items[0].comments[0].text);
        }

        [Fact]
        public void RemoveOwnPostOnly()
        {
            var author = SignedUp(out var authorPk);
            author.Post("to go", Jpeg);
            var id = author.Timeline(null).items[0].id;

            Assert.Equal("not_owner", Refusal(() => SignedUp(out _).Remove(id)));
            Assert.True(author.Remove(id).did_delete);
            Assert.Empty(author.UserFeed(authorPk, null).items);
        }

        [Fact]
        public void TagsAndUserFeedShowThePost()
        {
            var tag = NewName();
            var author = SignedUp(out var authorPk);
            author.Post("walk #" + tag + " today", Jpeg);
            var reader = SignedUp(out _);

            var found = reader.Tags(tag.Substring(0, 6)).results.Single(r => r.name == tag);
            Assert.Equal(1, found.media_count);
            Assert.Equal("walk #" + tag + " today", reader.TagFeed(tag, null).items.Single().caption.text);

            var post = reader.UserFeed(authorPk, null).items.Single();
            Assert.Equal(author.Login, post.user.username);
            Assert.Contains("media/", post.image_versions[0].url);
            Assert.Equal(author.Login, reader.UserInfo(authorPk).user.username);
        }

        [Fact]
        public void FriendshipFollowsFollow()
        {
            SignedUp(out var otherPk);
            var me = SignedUp(out _);

            Assert.False(me.Friendship(otherPk).following);
            Assert.True(me.Follow(otherPk).following);
            Assert.True(me.Friendship(otherPk).following);
            Assert.Equal("user_not_found", Refusal(() => me.Follow(999999999)));
        }

        [Fact]
        public void NewPasswordReplacesTheOld()
        {
            var client = SignedUp(out _);
            client.Create(client.Name, client.Email, "", Instagram.DataDir, client.Login, "secret2", client.Phone, client.About, client.Category, client.Website);
            client.SaveAccountData(true, false);

            Assert.Equal("ok", new Instagram().SignIn(client.Login, "secret2").status);
            Assert.Equal("bad_password", Refusal(() => new Instagram().SignIn(client.Login, "secret1")));
        }
    }
}
