using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Newtonsoft.Json.Linq;

namespace InstagramApi
{
    /// <summary>
    /// The signed-in account and its requests to the service at Uri + "api/v1/". Each reply is
    /// bound into its model; a reply whose status is not "ok", or a request that fails, throws an
    /// InstagramException with the reply's message.
    /// </summary>
    public class Instagram
    {
        /// <summary>
        /// The service's address: the App.config setting Uri.
        /// </summary>
        public static Uri Uri = ConfigurationManager.AppSettings["Uri"] is string uri ? new Uri(uri) : null;
        public static string DataDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Program");
        public static string ErrorFile = Path.Combine(DataDir, "error.log");

        public static string NotifyFileNotFound = "No avatar is saved at {0}.";
        public static string NotifyPasswordEqual = "The new password is the same as the old one.";
        public static string NotifyPasswordChanged = "The password has been changed.";
        public static string NotifyPasswordUnCorrect = "The password must have at least 6 characters.";
        public static string NotifyPasswordUnEquals = "The new password and its confirmation differ.";
        public static string NotifyPasswordUnCorrectAndEquals = "The password must have at least 6 characters.";
        public static string NotifyPasswordUnCorrectAndUnEquals = "The password must have at least 6 characters, and its confirmation differs.";
        public static string NotifyAccountUpdate = "The account has been updated.";
        public static string NotifyAvatarUpdate = "The avatar has been updated.";
        public static string NotifyErrorFile = "Something went wrong.\r\nThe details are in {0}.";

        /// <summary>
        /// The password signed in with, and the one Create set for the next SaveAccountData.
        /// </summary>
        private string password, newPassword;

        public string Name { get; set; }
        public string Login { get; set; }
        public string Website { get; set; }
        public string About { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public string Category { get; set; }

        /// <summary>
        /// Held while the account is rebuilt and saved.
        /// </summary>
        public object Guard { get; } = new object();

        /// <summary>
        /// The session's cookies (csrftoken, ds_user, ds_user_id, sessionid), sent with every
        /// request.
        /// </summary>
        public CookieContainer Cookies { get; } = new CookieContainer();

        public Options Options { get; } = new Options();

        /// <summary>
        /// Copies the picture to target, making its folder, and returns the copy decoded 60 pixels
        /// wide without holding the file open.
        /// </summary>
        public static BitmapImage CopyImage(string source, string target)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            if (!string.Equals(Path.GetFullPath(source), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
                File.Copy(source, target, true);

            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            image.UriSource = new Uri(target);
            image.DecodePixelWidth = 60;
            image.EndInit();
            return image;
        }

        public GetCurrentInfo SignIn(string login, string password) => Account(Request<GetCurrentInfo>("accounts/login/", Form("username", login, "password", password)), password);

        /// <summary>
        /// Creates the account and signs in with it.
        /// </summary>
        public GetCurrentInfo SignUp(string login, string password) => Account(Request<GetCurrentInfo>("accounts/create/", Form("username", login, "password", password)), password);

        public ChangePassword ResetPassword(string login) => Request<ChangePassword>("accounts/send_password_reset/", Form("username", login));

        /// <summary>
        /// Rebuilds the account with these values; nothing is sent until SaveAccountData.
        /// </summary>
        public void Create(string name, string email, string avatar, string path, string login, string password, string phone, string about, string category, string website)
        {
            Fill(login, name, email, phone, about, website);
            Category = category;
            newPassword = password;
        }

        /// <summary>
        /// With password set, sends the change from the password signed in with to the one Create
        /// set.
        /// </summary>
        public void SaveAccountData(bool password, bool noImage)
        {
            if (password)
                ChangePassword(this.password, newPassword);
        }

        /// <summary>
        /// Sends the profile under Login, then the picture unless noImage, and with password set
        /// the change from oldPassword to newPassword first.
        /// </summary>
        public void SaveAccountData(bool password, bool noImage, BitmapImage image, string path, string name, string email, string uuid, string phone, string about, string category, string website, string oldPassword, string newPassword, bool isOpen, bool genderNone, bool genderMan)
        {
            if (password)
                ChangePassword(oldPassword, newPassword);

            var user = Request<Settings>("accounts/edit_profile/", Form("username", Login, "first_name", name, "email", email, "phone_number", phone, "biography", about, "external_url", website,
                                                                        "gender", genderMan ? "1" : genderNone ? "3" : "2", "is_private", isOpen ? "false" : "true", "_uuid", uuid)).user;
            Fill(user.username, user.full_name, user.email, user.phone_number, user.biography, user.external_url);
            Category = category;

            if (!noImage && image != null && !SaveImage(image, false, true).Result)
                throw new InstagramException(Directives.EXPLICITLY_FORBIDDEN);
        }

        /// <summary>
        /// Asks the service for the account's settings and fills the boxes, the privacy and gender
        /// buttons and, with update set, the account's fields.
        /// </summary>
        public void SettingsAccount(bool update, ref TextBox name, ref TextBox email, ref TextBox login, ref TextBox website, ref TextBox about, ref TextBox phone,
                                    ref RadioButton open, ref RadioButton close, ref RadioButton none, ref RadioButton man, ref RadioButton woman)
        {
            var user = Request<GetCurrentInfo>("accounts/current_user/?edit=true").user;
            if (update)
                Fill(user.username, user.full_name, user.email, user.phone_number, user.biography, user.external_url);

            name.Text = user.full_name;
            email.Text = user.email;
            login.Text = user.username;
            website.Text = user.external_url;
            about.Text = user.biography;
            phone.Text = user.phone_number;
            open.IsChecked = !user.is_private;
            close.IsChecked = user.is_private;
            none.IsChecked = user.gender == 3;
            man.IsChecked = user.gender == 1;
            woman.IsChecked = user.gender == 2;
        }

        /// <summary>
        /// Uploads the image as the profile picture; true when the service accepts it. Setting
        /// passes post false and profile true.
        /// </summary>
        public Task<bool> SaveImage(BitmapImage image, bool post, bool profile)
        {
            var jpeg = Jpeg(image);
            return Task.Run(() =>
            {
                try
                {
                    Request<Settings>("accounts/change_profile_picture/", null, jpeg);
                    return true;
                }
                catch (InstagramException)
                {
                    return false;
                }
            });
        }

        public Feed Timeline(string maxId) => Request<Feed>("feed/timeline/?max_id=" + Escape(maxId));

        public Rootobject UserFeed(long pk, string maxId) => Request<Rootobject>($"feed/user/{pk}/?max_id={Escape(maxId)}");

        public Rootobject99 TagFeed(string tag, string maxId) => Request<Rootobject99>($"feed/tag/{Escape(tag)}/?max_id={Escape(maxId)}");

        public SearchTags Tags(string query) => Request<SearchTags>("tags/search/?q=" + Escape(query));

        public Settings UserInfo(long pk) => Request<Settings>($"users/{pk}/info/");

        public GetIntoSubscription Friendship(long pk) => Request<GetIntoSubscription>($"friendships/show/{pk}/");

        public GetIntoSubscription Follow(long pk) => Request<GetIntoSubscription>($"friendships/create/{pk}/", "");

        public LikeObject Likes(string id) => Request<LikeObject>($"media/{id}/like/", "");

        public LikeObject Dislikes(string id) => Request<LikeObject>($"media/{id}/unlike/", "");

        public LikeObject Like(string id, bool like) => like ? Likes(id) : Dislikes(id);

        public Comments GetComments(string id) => Request<Comments>($"media/{id}/comments/");

        public AddComent Comment(string id, string text) => Request<AddComent>($"media/{id}/comment/", Form("comment_text", text));

        public DeleteMedia Remove(string id) => Request<DeleteMedia>($"media/{id}/delete/", "");

        /// <summary>
        /// Posts a photo, given as JPEG bytes, with its caption.
        /// </summary>
        public ChangePassword Post(string caption, byte[] jpeg) => Request<ChangePassword>("media/upload/?caption=" + Escape(caption), null, jpeg);

        /// <summary>
        /// The image encoded as JPEG, as the uploads send it.
        /// </summary>
        public static byte[] Jpeg(BitmapSource image)
        {
            var encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(image));
            using (var stream = new MemoryStream())
            {
                encoder.Save(stream);
                return stream.ToArray();
            }
        }

        private void ChangePassword(string oldPassword, string newPassword)
        {
            Request<ChangePassword>("accounts/change_password/", Form("old_password", oldPassword, "new_password1", newPassword, "new_password2", newPassword));
            password = newPassword;
        }

        private GetCurrentInfo Account(GetCurrentInfo info, string password)
        {
            var user = info.user;
            Fill(user.username, user.full_name, user.email, user.phone_number, user.biography, user.external_url);
            this.password = password;
            return info;
        }

        private void Fill(string login, string name, string email, string phone, string about, string website)
        {
            Login = login;
            Name = name;
            Email = email;
            Phone = phone;
            About = about;
            Website = website;
        }

        /// <summary>
        /// Sends a GET, or a POST of the form or, when given, of the JPEG as the body, and binds the
        /// reply into T.
        /// </summary>
        private T Request<T>(string path, string form = null, byte[] jpeg = null)
        {
            JObject reply;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(new Uri(Uri, "api/v1/" + path));
                request.CookieContainer = Cookies;
                if (form != null || jpeg != null)
                {
                    request.Method = "POST";
                    request.ContentType = jpeg != null ? "image/jpeg" : "application/x-www-form-urlencoded";
                    var body = jpeg ?? Encoding.UTF8.GetBytes(form);
                    using (var stream = request.GetRequestStream())
                        stream.Write(body, 0, body.Length);
                }
                reply = JObject.Parse(Read(request));
            }
            catch (Exception e)
            {
                throw new InstagramException(e.Message);
            }

            if ((string)reply["status"] != "ok")
                throw new InstagramException((string)reply["message"]);
            return reply.ToObject<T>();
        }

        /// <summary>
        /// The reply's text, also when its HTTP status is an error.
        /// </summary>
        private static string Read(HttpWebRequest request)
        {
            WebResponse response;
            try
            {
                response = request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = e.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        private static string Form(params string[] pairs)
        {
            var form = new StringBuilder();
            for (int i = 0; i < pairs.Length; i += 2)
                form.Append(i == 0 ? "" : "&").Append(pairs[i]).Append('=').Append(Escape(pairs[i + 1]));
            return form.ToString();
        }

        private static string Escape(string value) => Uri.EscapeDataString(value ?? "");
    }
}
