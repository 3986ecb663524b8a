/*
 * Backs a user header control: Avatar loads its picture from a cached local file when IO.Cache
 * reports one exists, and otherwise from the URL itself; Username and Text pass straight through
 * to text elements. Owners hand in two callbacks through write-only properties: Clicked for the
 * follow button, and Used for clicks on the name or avatar. Each callback receives the control
 * itself. The followed state is kept only as the follow button's enabled flag.
 */
namespace Program.Controls
{
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// TopBox.xaml 的交互逻辑
    /// </summary>
    public partial class TopBox
    {
        /// <summary>
        /// Callback type shared by both click hooks; the argument is the TopBox that raised it.
        /// </summary>
        public delegate void ClickEvent(TopBox sender);

        /// <summary>
        /// 关注按钮事件
        /// </summary>
        private ClickEvent _Follow;

        /// <summary>
        /// 用户头像点击事件
        /// </summary>
        private ClickEvent _User;

        /// <summary>
        /// 头像属性变量
        /// </summary>
        private string _avatar;

        /// <summary>
        /// 初始化组件
        /// </summary>
        public TopBox()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 设置或返回头像Url
        /// </summary>
        public string Avatar
        {
            get => this._avatar;
            set
            {
                // Stored before loading, so the getter returns the new value even if loading the
                // image throws.
                this._avatar = value;

                var file = IO.Cache.Get(this._avatar);

                if (file.Exists)
                {
                    this.cAvatar.ImageSource = new BitmapImage(new System.Uri(file.FullName));
                }
                else
                {
                    // With no cached copy the image loads from the value directly, so it must be
                    // an absolute URI.
                    this.cAvatar.ImageSource = new BitmapImage(new System.Uri(this._avatar));
                }
            }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username
        {
            get => this.cUsername.Text;
            set => this.cUsername.Text = value;
        }

        /// <summary>
        /// 介绍信息
        /// </summary>
        public string Text
        {
            get => this.cText.Text;
            set => this.cText.Text = value;
        }

        /// <summary>
        /// 是否已关注
        /// </summary>
        public bool IsFollow
        {
            // IsFollow is true exactly when the follow button is disabled; setting false enables
            // the button again.
            get => !this.FollowUser.IsEnabled;
            set => this.FollowUser.IsEnabled = !value;
        }

        /// <summary>
        /// 设置关注接口
        /// </summary>
        public ClickEvent Clicked
        {
            // Assigning replaces any earlier callback rather than adding to it.
            set => this._Follow = value;
        }

        /// <summary>
        /// 设置个人页面接口
        /// </summary>
        public ClickEvent Used
        {
            set => this._User = value;
        }

        /// <summary>
        /// 用户名/头像点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUser(object sender, MouseButtonEventArgs e) => this._User?.Invoke(this);

        /// <summary>
        /// 关注按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFollowing(object sender, RoutedEventArgs e)
        {
            this._Follow?.Invoke(this);
            // Runs only after the callback returns, so a callback that throws leaves the button
            // enabled.
            this.FollowUser.IsEnabled = false; // 已经关注，禁用关注按钮
        }
    }
}
