using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using InstagramApi;
using Program.Controls;

namespace Program
{
    /// <summary>
    /// Creates the client and every control, and joins each control's events to the client.
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The remembered account: its login, and its password protected for this Windows user.
        /// </summary>
        private static readonly string AccountFile = Path.Combine(Instagram.DataDir, "account.dat");

        private readonly Instagram instagram = new Instagram();

        /// <summary>
        /// The signed-in account, and the account the profile tab shows.
        /// </summary>
        private long myPk, profilePk;

        public MainWindow()
        {
            InitializeComponent();

            var remembered = Remembered();
            if (remembered != null)
            {
                AuthorizePage.Login = remembered[0];
                AuthorizePage.Password = remembered[1];
                AuthorizePage.Remember = true;
            }
            AuthorizePage.LoginPressed += (s, e) => Enter(() => instagram.SignIn(AuthorizePage.Login, AuthorizePage.Password));
            AuthorizePage.SigninPressed += (s, e) => Enter(() => instagram.SignUp(AuthorizePage.Login, AuthorizePage.Password));
            AuthorizePage.ResetPressed += (s, e) => Try(() =>
            {
                instagram.ResetPassword(AuthorizePage.Login);
                MessageBox.Show(this, "A password reset has been sent for " + AuthorizePage.Login + ".");
            });

            Profile.Clicked = top => Try(() =>
            {
                instagram.Follow(profilePk);
                ShowFeed(FeedPanel, Timeline);
            });
            Profile.Used = top => ShowFeed(ProfilePanel, UserFeed);
            Uploader.Send += OnSend;

            SettingPanel.InstagramService = instagram;
            SettingPanel.PasswordChanged += (s, password, login) =>
            {
                if (Remembered() is string[] account)
                    Remember(login, password == "" ? account[1] : password);
            };
            SettingPanel.AvatarChanged += avatar => ShowProfile(myPk);
        }

        /// <summary>
        /// Signs in, keeps the account only while Remember is checked, and opens the tabs.
        /// </summary>
        private void Enter(Func<GetCurrentInfo> signIn) => Try(() =>
        {
            myPk = signIn().user.pk;
            if (AuthorizePage.Remember == true)
                Remember(instagram.Login, AuthorizePage.Password);
            else
                File.Delete(AccountFile);

            AuthorizePage.Visibility = Visibility.Collapsed;
            Tabs.Visibility = Visibility.Visible;
            SettingPanel.Update();
            ShowProfile(myPk);
            ShowFeed(FeedPanel, Timeline);
            Tabs.SelectedIndex = 0;
        });

        private static string[] Remembered()
        {
            if (!File.Exists(AccountFile))
                return null;
            var lines = File.ReadAllLines(AccountFile);
            return new[] { lines[0], Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(lines[1]), null, DataProtectionScope.CurrentUser)) };
        }

        private static void Remember(string login, string password)
        {
            Directory.CreateDirectory(Instagram.DataDir);
            File.WriteAllLines(AccountFile, new[] { login, Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser)) });
        }

        /// <summary>
        /// Adds a page of cards to the panel, from the start when maxId is null, with More under
        /// them while the service has more.
        /// </summary>
        private void ShowFeed(Panel panel, Func<string, (IEnumerable<MediaBox> Cards, bool More, string Next)> load, string maxId = null) => Try(() =>
        {
            var page = load(maxId);
            if (maxId == null)
                panel.Children.Clear();
            else
                panel.Children.RemoveAt(panel.Children.Count - 1);
            foreach (var card in page.Cards)
                panel.Children.Add(card);

            var more = new More();
            more.Click += (s, e) => ShowFeed(panel, load, page.Next);
            if (page.More)
                more.Show();
            else
                more.Hide();
            panel.Children.Add(more);
        });

        private (IEnumerable<MediaBox>, bool, string) Timeline(string maxId)
        {
            var page = instagram.Timeline(maxId);
            return (page.items.Select(i => Card(i.id, i.image_versions[0].url, i.user.profile_pic_url, i.user.username, i.caption?.text, i.like_count, i.has_liked, i.video_versions?[0].url)).ToList(),
                    page.more_available, page.next_max_id);
        }

        private (IEnumerable<MediaBox>, bool, string) UserFeed(string maxId)
        {
            var page = instagram.UserFeed(profilePk, maxId);
            return (page.items.Select(i => Card(i.id, i.image_versions[0].url, i.user.profile_pic_url, i.user.username, i.caption?.text, i.like_count, i.has_liked, i.video_versions?[0].url)).ToList(),
                    page.more_available, page.next_max_id);
        }

        private (IEnumerable<MediaBox>, bool, string) TagFeed(string tag, string maxId)
        {
            var page = instagram.TagFeed(tag, maxId);
            return (page.items.Select(i => Card(i.id, i.image_versions[0].url, i.user.profile_pic_url, i.user.username, i.caption?.text, i.like_count, false, null)).ToList(),
                    page.more_available, page.next_max_id);
        }

        private MediaBox Card(string id, string source, string avatar, string username, string text, int likes, bool liked, string video)
        {
            var card = new MediaBox(id) { InstagramService = instagram, Source = source, Avatar = avatar, Username = username, Text = text, Likes = likes.ToString(), IsLiked = liked, HasVideo = video != null, Tag = id };
            card.MediaClick += (s, e) => Open(card, video);
            card.ProfilePressed += (s, e) => ShowProfile(AuthorOf(card));
            return card;
        }

        /// <summary>
        /// The author of the card's media, whose id is "{pk}_{owner pk}".
        /// </summary>
        private static long AuthorOf(MediaBox card) => long.Parse(((string)card.Tag).Split('_')[1]);

        /// <summary>
        /// Opens the card's post over the window; a video post's player gets the video's address.
        /// </summary>
        private void Open(MediaBox card, string video) => Try(() =>
        {
            var owner = AuthorOf(card);
            var view = new MediaView
            {
                InstagramService = instagram,
                Id = (string)card.Tag,
                Source = card.Source,
                Avatar = card.Avatar,
                Username = card.Username,
                Caption = card.Text,
                Website = instagram.UserInfo(owner).user.external_url,
                IsLike = card.IsLiked,
                IsRemovable = owner == myPk,
                IsPlay = video != null
            };
            if (video != null)
                view.Media.Source = new Uri(video);
            view.Box(card);
            view.CommentClick += (s, e) => ShowComments(view);
            view.AddCommentClick += (s, recaiver, text) => Try(() =>
            {
                instagram.Comment(view.Id, recaiver == null ? text : "@" + recaiver + " " + text);
                ShowComments(view);
            });
            view.DownloadClick += (s, e) =>
            {
                var dialog = new Microsoft.Win32.SaveFileDialog { FileName = view.Id + ".jpg", Filter = "JPEG (*.jpg)|*.jpg" };
                if (dialog.ShowDialog(this) == true)
                    Try(() => new WebClient().DownloadFile(view.Source, dialog.FileName));
            };
            view.RemoveClick += (s, e) => Try(() =>
            {
                instagram.Remove(view.Id);
                ((Panel)card.Parent).Children.Remove(card);
                Overlay.Children.Remove(view);
            });
            view.WebsiteClick += (s, e) => Try(() => Process.Start(view.Website));
            view.UsernameClick += (s, e) =>
            {
                Overlay.Children.Remove(view);
                ShowProfile(owner);
            };
            view.Close += (s, e) => Overlay.Children.Remove(view);
            view.DataContext = view;
            Overlay.Children.Add(view);
        });

        /// <summary>
        /// Lists the post's comments in the view; a comment's author becomes the one replied to.
        /// </summary>
        private void ShowComments(MediaView view) => Try(() =>
        {
            view.Comments.Clear();
            foreach (var comment in instagram.GetComments(view.Id).comments)
            {
                var author = comment.user.username;
                var line = new Button { Content = author + ": " + comment.text, HorizontalContentAlignment = HorizontalAlignment.Left };
                line.Click += (s, e) =>
                {
                    view.Recaiver = author;
                    view.DataContext = null;
                    view.DataContext = view;
                };
                view.Comments.Add(line);
            }
            view.IsComments = true;
        });

        /// <summary>
        /// Shows the account in the profile tab; its feed follows a click on it.
        /// </summary>
        private void ShowProfile(long pk) => Try(() =>
        {
            var user = instagram.UserInfo(pk).user;
            profilePk = pk;
            ProfilePanel.Children.Clear();
            Profile.Avatar = user.profile_pic_url;
            Profile.Username = user.username;
            Profile.Text = user.biography;
            Profile.IsFollow = pk == myPk || instagram.Friendship(pk).following;
            ProfileTab.IsSelected = true;
        });

        private void OnSearch(object sender, RoutedEventArgs e) => Try(() =>
        {
            TagPanel.Children.Clear();
            foreach (var result in instagram.Tags(Query.Text).results)
            {
                var tag = new TagBox { Id = result.name, Hashtag = result.name, Count = result.media_count };
                tag.Click += (s, a) => ShowFeed(TagFeedPanel, maxId => TagFeed(tag.Id, maxId));
                TagPanel.Children.Add(tag);
            }
        });

        /// <summary>
        /// The camera runs while the Upload tab is shown; a closed wizard starts again at the camera.
        /// </summary>
        private void OnTab(object sender, SelectionChangedEventArgs e)
        {
            if (e.OriginalSource != Tabs)
                return;
            if (UploadTab.IsSelected)
            {
                var closed = Uploader.Visibility != Visibility.Visible;
                Uploader.Visibility = Visibility.Visible;
                Uploader.Start();
                if (closed)
                    Uploader.Back();
            }
            else
            {
                Uploader.Stop();
            }
        }

        private void OnSend(Upload sender, string caption, BitmapSource image)
        {
            try
            {
                instagram.Post(caption, Instagram.Jpeg(image));
                sender.Success("The photo has been posted.");
                ShowFeed(FeedPanel, Timeline);
            }
            catch (Exception ex)
            {
                sender.Success(ex.Message);
            }
        }

        /// <summary>
        /// Runs a step, showing why it failed.
        /// </summary>
        private void Try(Action step)
        {
            try
            {
                step();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }
    }
}
