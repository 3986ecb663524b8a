// Stand-in for the photo-sharing service, which cannot be had here. Accounts, sessions, posts with
// their JPEG bytes, likes, comments, follows and tags live in memory, and every reply is computed
// from them, by the protocol the client follows: requests under api/v1/, JSON replies with status
// "ok", or an HTTP 4xx with status "fail" and a message.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace Server
{
    public sealed class Host : IDisposable
    {
        /// <summary>
        /// The picture of an account that has none: one white pixel.
        /// </summary>
        private static readonly byte[] Blank = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg==");
        private const int PageSize = 10;

        private readonly HttpListener listener = new HttpListener();
        private readonly object state = new object();
        private readonly List<Account> accounts = new List<Account>();
        private readonly List<Media> posts = new List<Media>();
        private readonly Dictionary<string, Account> sessions = new Dictionary<string, Account>();
        private long lastPk;

        public void Start(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Dispose() => listener.Close();

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            var response = context.Response;
            byte[] body;
            try
            {
                lock (state)
                    body = Route(context.Request, response);
            }
            catch (Refusal refusal)
            {
                response.StatusCode = refusal.Code;
                response.ContentType = "application/json";
                body = Encoding.UTF8.GetBytes(new JObject { ["status"] = "fail", ["message"] = refusal.Message }.ToString());
            }
            using (response)
                response.OutputStream.Write(body, 0, body.Length);
        }

        private byte[] Route(HttpListenerRequest request, HttpListenerResponse response)
        {
            var site = request.Url.GetLeftPart(UriPartial.Authority) + "/";
            var path = request.Url.AbsolutePath;
            Match match;
            if ((match = Regex.Match(path, @"^/media/(\d+)\.jpg$")).Success)
                return Picture(response, Post(long.Parse(match.Groups[1].Value)).Jpeg);
            if ((match = Regex.Match(path, @"^/users/(\d+)/picture(/(\d+))?\.jpg$")).Success)
            {
                // Each uploaded picture has its own number; the address without one is the blank.
                var pictures = User(long.Parse(match.Groups[1].Value)).Pictures;
                var number = match.Groups[3].Success ? int.Parse(match.Groups[3].Value) : 0;
                return Picture(response, number == 0 ? null : pictures.ElementAtOrDefault(number - 1) ?? throw new Refusal(404, "not_found"));
            }
            if (!path.StartsWith("/api/v1/"))
                throw new Refusal(404, "not_found");

            var call = request.HttpMethod + " " + path.Substring("/api/v1/".Length);
            var body = new MemoryStream();
            request.InputStream.CopyTo(body);
            var form = request.ContentType == "application/x-www-form-urlencoded" ? HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body.ToArray())) : new NameValueCollection();
            var query = request.QueryString;
            JObject reply;

            if (call == "POST accounts/login/")
                reply = SignIn(response, site, Named(form["username"]), form["password"]);
            else if (call == "POST accounts/create/")
                reply = SignUp(response, site, form["username"], form["password"]);
            else if (call == "POST accounts/send_password_reset/")
                reply = Named(form["username"]) != null ? Ok() : throw new Refusal(404, "user_not_found");
            else
                reply = Call(call, site, Session(request), form, query["max_id"], query, body.ToArray());

            response.ContentType = "application/json";
            return Encoding.UTF8.GetBytes(reply.ToString());
        }

        /// <summary>
        /// The calls that need a signed-in account.
        /// </summary>
        private JObject Call(string call, string site, Account me, NameValueCollection form, string maxId, NameValueCollection query, byte[] body)
        {
            Match match;
            if (call == "GET accounts/current_user/")
                return Ok("user", Describe(me, site, true));
            if (call == "POST accounts/edit_profile/")
                return EditProfile(me, site, form);
            if (call == "POST accounts/change_password/")
            {
                if (form["old_password"] != me.Password)
                    throw new Refusal(400, "bad_password");
                if (string.IsNullOrEmpty(form["new_password1"]) || form["new_password1"] != form["new_password2"])
                    throw new Refusal(400, "passwords_differ");
                me.Password = form["new_password1"];
                return Ok();
            }
            if (call == "POST accounts/change_profile_picture/")
            {
                me.Pictures.Add(Jpeg(body));
                return Ok("user", Describe(me, site, true));
            }
            if (call == "POST media/upload/")
            {
                var media = new Media { Pk = ++lastPk, Owner = me, Caption = query["caption"] ?? "", Jpeg = Jpeg(body), TakenAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                posts.Add(media);
                return Ok("media", new JObject { ["id"] = media.Id, ["pk"] = media.Pk });
            }
            if (call == "GET feed/timeline/")
                return Page(posts.Where(p => p.Owner == me || me.Following.Contains(p.Owner.Pk)), maxId, me, site);
            if (call == "GET tags/search/")
            {
                var q = (query["q"] ?? "").TrimStart('#').ToLowerInvariant();
                var results = posts.SelectMany(p => p.Tags).Where(t => t.StartsWith(q)).GroupBy(t => t).OrderBy(g => g.Key)
                                   .Select(g => new JObject { ["name"] = g.Key, ["id"] = g.Key, ["media_count"] = g.Count() });
                return Ok("results", new JArray(results), "has_more", false);
            }
            if (Is(call, @"^GET feed/user/(\d+)/$", out match))
            {
                var owner = User(long.Parse(match.Groups[1].Value));
                return Page(posts.Where(p => p.Owner == owner), maxId, me, site);
            }
            if (Is(call, @"^GET feed/tag/([^/]+)/$", out match))
            {
                var tag = match.Groups[1].Value.ToLowerInvariant();
                return Page(posts.Where(p => p.Tags.Contains(tag)), maxId, me, site);
            }
            if (Is(call, @"^GET users/(\d+)/info/$", out match))
            {
                var user = User(long.Parse(match.Groups[1].Value));
                return Ok("user", Describe(user, site, user == me));
            }
            if (Is(call, @"^(GET friendships/show|POST friendships/create)/(\d+)/$", out match))
            {
                var other = User(long.Parse(match.Groups[2].Value));
                if (call.StartsWith("POST"))
                    me.Following.Add(other.Pk);
                return Ok("following", me.Following.Contains(other.Pk), "followed_by", other.Following.Contains(me.Pk), "blocking", false,
                          "is_private", other.IsPrivate, "incoming_request", false, "outgoing_request", false);
            }
            if (Is(call, @"^(GET|POST) media/(\d+)_(\d+)/(like|unlike|comments|comment|delete)/$", out match))
                return OnMedia(match.Groups[1].Value + " " + match.Groups[4].Value, Post(long.Parse(match.Groups[2].Value)), me, site, form);
            throw new Refusal(404, "not_found");
        }

        private JObject OnMedia(string call, Media media, Account me, string site, NameValueCollection form)
        {
            switch (call)
            {
                case "POST like":
                    media.Likers.Add(me);
                    return Ok();
                case "POST unlike":
                    media.Likers.Remove(me);
                    return Ok();
                case "GET comments":
                    return Ok("comments", new JArray(media.Comments.Select(c => Describe(c, media, site))));
                case "POST comment":
                    var comment = new Note { Pk = ++lastPk, Author = me, Text = form["comment_text"] ?? "", CreatedAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds() };
                    media.Comments.Add(comment);
                    return Ok("comment", Describe(comment, media, site));
                case "POST delete":
                    if (media.Owner != me)
                        throw new Refusal(403, "not_owner");
                    posts.Remove(media);
                    return Ok("did_delete", true);
            }
            throw new Refusal(404, "not_found");
        }

        private JObject SignIn(HttpListenerResponse response, string site, Account account, string password)
        {
            if (account == null)
                throw new Refusal(400, "invalid_user");
            if (account.Password != password)
                throw new Refusal(400, "bad_password");

            var session = Guid.NewGuid().ToString("N");
            sessions[session] = account;
            response.Headers.Add("Set-Cookie", $"csrftoken={Guid.NewGuid():N}; Path=/");
            response.Headers.Add("Set-Cookie", $"ds_user={account.Username}; Path=/");
            response.Headers.Add("Set-Cookie", $"ds_user_id={account.Pk}; Path=/");
            response.Headers.Add("Set-Cookie", $"sessionid={session}; Path=/");
            return Ok("user", Describe(account, site, true));
        }

        private JObject SignUp(HttpListenerResponse response, string site, string username, string password)
        {
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
                throw new Refusal(400, "username_and_password_required");
            if (Named(username) != null)
                throw new Refusal(400, "username_taken");

            var account = new Account { Pk = ++lastPk, Username = username, Password = password };
            accounts.Add(account);
            return SignIn(response, site, account, password);
        }

        private JObject EditProfile(Account me, string site, NameValueCollection form)
        {
            var username = form["username"];
            if (string.IsNullOrEmpty(username))
                throw new Refusal(400, "username_required");
            if (Named(username) is Account other && other != me)
                throw new Refusal(400, "username_taken");

            me.Username = username;
            me.FullName = form["first_name"] ?? "";
            me.Email = form["email"] ?? "";
            me.Phone = form["phone_number"] ?? "";
            me.Biography = form["biography"] ?? "";
            me.Website = form["external_url"] ?? "";
            me.Gender = int.TryParse(form["gender"], out var gender) ? gender : 3;
            me.IsPrivate = form["is_private"] == "true";
            return Ok("user", Describe(me, site, true));
        }

        /// <summary>
        /// One page of posts, newest first, from those older than maxId.
        /// </summary>
        private JObject Page(IEnumerable<Media> media, string maxId, Account me, string site)
        {
            var max = long.TryParse(maxId, out var pk) ? pk : long.MaxValue;
            var older = media.Where(p => p.Pk < max).OrderByDescending(p => p.Pk).ToList();
            var page = older.Take(PageSize).ToList();
            var more = older.Count > PageSize;
            return Ok("num_results", page.Count, "auto_load_more_enabled", true, "more_available", more,
                      "next_max_id", more ? page.Last().Pk.ToString() : null, "items", new JArray(page.Select(p => Describe(p, me, site))));
        }

        private static JObject Describe(Media media, Account me, string site)
        {
            var author = Describe(media.Owner, site, false);
            return new JObject
            {
                ["id"] = media.Id,
                ["pk"] = media.Pk,
                ["code"] = media.Id,
                ["media_type"] = 1,
                ["taken_at"] = media.TakenAt,
                ["user"] = author,
                ["caption"] = new JObject { ["pk"] = media.Pk, ["text"] = media.Caption, ["user_id"] = media.Owner.Pk, ["media_id"] = media.Pk, ["user"] = author },
                ["image_versions"] = new JArray(new JObject { ["url"] = site + "media/" + media.Pk + ".jpg", ["type"] = 1 }),
                ["like_count"] = media.Likers.Count,
                ["has_liked"] = media.Likers.Contains(me),
                ["likers"] = new JArray(media.Likers.Take(3).Select(a => Describe(a, site, false))),
                ["comment_count"] = media.Comments.Count,
                ["has_more_comments"] = media.Comments.Count > 3,
                ["comments"] = new JArray(media.Comments.Skip(Math.Max(0, media.Comments.Count - 3)).Select(c => Describe(c, media, site)))
            };
        }

        private static JObject Describe(Note comment, Media media, string site) => new JObject
        {
            ["pk"] = comment.Pk,
            ["media_id"] = media.Pk,
            ["text"] = comment.Text,
            ["created_at"] = comment.CreatedAt,
            ["user"] = Describe(comment.Author, site, false)
        };

        /// <summary>
        /// An account as others see it, and with its contact details and gender as it sees itself.
        /// </summary>
        private static JObject Describe(Account account, string site, bool own)
        {
            var user = new JObject
            {
                ["pk"] = account.Pk,
                ["username"] = account.Username,
                ["full_name"] = account.FullName,
                ["is_private"] = account.IsPrivate,
                ["profile_pic_url"] = site + "users/" + account.Pk + (account.Pictures.Count == 0 ? "/picture.jpg" : "/picture/" + account.Pictures.Count + ".jpg"),
                ["has_anonymous_profile_picture"] = account.Pictures.Count == 0,
                ["biography"] = account.Biography,
                ["external_url"] = account.Website
            };
            if (own)
            {
                user["email"] = account.Email;
                user["phone_number"] = account.Phone;
                user["gender"] = account.Gender;
            }
            return user;
        }

        private static JObject Ok(params object[] pairs)
        {
            var reply = new JObject { ["status"] = "ok" };
            for (int i = 0; i < pairs.Length; i += 2)
                reply[(string)pairs[i]] = pairs[i + 1] == null ? JValue.CreateNull() : JToken.FromObject(pairs[i + 1]);
            return reply;
        }

        private static bool Is(string call, string pattern, out Match match) => (match = Regex.Match(call, pattern)).Success;

        private static byte[] Picture(HttpListenerResponse response, byte[] picture)
        {
            response.ContentType = picture == null ? "image/png" : "image/jpeg";
            return picture ?? Blank;
        }

        private static byte[] Jpeg(byte[] body) => body.Length > 2 && body[0] == 0xFF && body[1] == 0xD8 ? body : throw new Refusal(400, "not_a_jpeg");

        private Account Session(HttpListenerRequest request) =>
            request.Cookies["sessionid"] is Cookie cookie && sessions.TryGetValue(cookie.Value, out var account) ? account : throw new Refusal(403, "login_required");

        private Account Named(string username) => accounts.FirstOrDefault(a => string.Equals(a.Username, username, StringComparison.OrdinalIgnoreCase));

        private Account User(long pk) => accounts.FirstOrDefault(a => a.Pk == pk) ?? throw new Refusal(404, "user_not_found");

        private Media Post(long pk) => posts.FirstOrDefault(p => p.Pk == pk) ?? throw new Refusal(404, "media_not_found");

        private sealed class Refusal : Exception
        {
            public Refusal(int code, string message) : base(message) => Code = code;

            public int Code { get; }
        }

        private sealed class Account
        {
            public long Pk;
            public string Username, Password, FullName = "", Email = "", Phone = "", Biography = "", Website = "";
            public int Gender = 3;
            public bool IsPrivate;
            public readonly List<byte[]> Pictures = new List<byte[]>();
            public readonly HashSet<long> Following = new HashSet<long>();
        }

        private sealed class Media
        {
            public long Pk, TakenAt;
            public Account Owner;
            public string Caption;
            public byte[] Jpeg;
            public readonly HashSet<Account> Likers = new HashSet<Account>();
            public readonly List<Note> Comments = new List<Note>();

            public string Id => Pk + "_" + Owner.Pk;

            public IEnumerable<string> Tags => Regex.Matches(Caption, @"#(\w+)").Cast<Match>().Select(m => m.Groups[1].Value.ToLowerInvariant()).Distinct();
        }

        private sealed class Note
        {
            public long Pk, CreatedAt;
            public Account Author;
            public string Text;
        }
    }
}
