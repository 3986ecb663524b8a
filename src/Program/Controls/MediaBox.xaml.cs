/*
 * A WPF control that shows one media item (image, avatar, username, caption, like count, heart
 * toggle and video marker), with each setter writing straight into a named element. It is built
 * with a media id, and OnLike sends a like or unlike for that id through the Instagram service, so
 * InstagramService must be set first. Reorder takes a confirmed id: only the box holding that id
 * flips its heart and moves its count. Profile and media clicks are raised again as ProfilePressed
 * and MediaClick, with this control as sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Program.Controls
{
    /// <summary>
    /// Interaction logic for MediaBox.xaml
    /// </summary>
    public partial class MediaBox : UserControl
    {
        public event RoutedEventHandler ProfilePressed;
        public event RoutedEventHandler MediaClick;

        private string _source;
        private string _avatar;
        private string _mediaid;
        /// <summary>
        /// Stays null until InstagramService is assigned, and OnLike calls through it without a
        /// check.
        /// </summary>
        private InstagramApi.Instagram instagram;

        public MediaBox(string id)
        {
            this.InitializeComponent();
            this._mediaid = id;
            
        }

        

        public InstagramApi.Instagram InstagramService
        {
            set
            {
                this.instagram = value;
            }
        }

        public String Source
        {
            get { return this._source; }
            set
            {
                // The string is stored before the Uri is built, so a null or malformed value that
                // makes the Uri throw still leaves it in _source.
                this._source = value;
                this.cView.Source = new BitmapImage(new Uri(value));
            }
        }
        public String Avatar
        {
            get { return this._avatar; }
            set
            {
                this._avatar = value;
                this.PART_Avatar.ImageSource = new BitmapImage(new Uri(value));
            }
        }

        public String Username
        {
            get { return cUsername.Text; }
            set { cUsername.Text = value; }
        }

        public String Text
        {
            get { return cText.Text; }
            set { cText.Text = value; }
        }
        public String Likes
        {
            get { return cLikes.Text; }
            set { cLikes.Text = value; }
        }
        public Boolean IsLiked
        {
            // IsChecked is a nullable bool, so comparing with true maps an unset state to false.
            get { return (this.PART_Heart.IsChecked == true); }
            set { this.PART_Heart.IsChecked = value; }
        }

        public bool HasVideo
        {
            get
            {
                return (this.PART_HasVideo.Visibility == System.Windows.Visibility.Visible);
            }
            set
            {
                if (value)
                {
                    this.PART_HasVideo.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    // Hidden rather than Collapsed keeps the marker's layout space when there is
                    // no video.
                    this.PART_HasVideo.Visibility = System.Windows.Visibility.Hidden;
                }
            }
        }

        private void OnProfile(object sender, RoutedEventArgs e)
        {
            // With no subscribers the event is null and nothing is raised.
            if (this.ProfilePressed != null)
            {
                this.ProfilePressed(this, e);
            }
        }

        /// <summary>
        /// Handles the Click event of the PART_Heart control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void OnLike(object sender, RoutedEventArgs e)
        {
            // A null check state falls through to Dislikes, the same as unchecked.
            if (this.PART_Heart.IsChecked == true)
            {
                this.instagram.Likes(this._mediaid);
            }
            else
            {
                this.instagram.Dislikes(this._mediaid);
            }
        }

        /// <summary>
        /// Called once the service has confirmed a like or unlike of the media with this id: the
        /// heart and the like count follow it.
        /// </summary>
        public void Reorder(string id)
        {
            // Ids that don't match are ignored, so the same id can be passed to every box in a
            // list.
            if (id == this._mediaid)
            {
                this.IsLiked = !this.IsLiked;
                // IsLiked is flipped first and then read, so the count moves the same way. For
                // example, Likes "10" with the heart going from off to on gives "11". int.Parse
                // throws if Likes does not hold an integer.
                this.Likes = (int.Parse(this.Likes) + (this.IsLiked ? 1 : -1)).ToString();
            }
        }

        private void OnMedia(object sender, RoutedEventArgs e)
        {
            if (this.MediaClick != null)
            {
                this.MediaClick(this, e);
            }
        }
    }
}
