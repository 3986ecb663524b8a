/*
 * Displays one media item with its author, caption, comments and action buttons, and forwards most
 * user actions to the host as events. The host fills in the plain properties before showing it.
 * The exception is liking, which this control performs itself: it calls the Instagram service and,
 * on success, asks the attached MediaBox to reorder by Id. A like can only succeed after both Box
 * has been called and InstagramService has been set. Recaiver holds an optional reply target that
 * is passed along with each new comment and can be cleared by clicking it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using InstagramApi;
using System.Windows.Threading;
using Program;

namespace Program.Controls
{
    public partial class MediaView : UserControl
    {
        /// <summary>
        /// The receiver argument is whatever Recaiver holds when the comment is sent, which is null
        /// after OnRemoveRecaiver.
        /// </summary>
        public delegate void CommentHandler(object sender, string recaiver, string text);
        public delegate void ProfileHandler(string uid);

        public event RoutedEventHandler UsernameClick;
        public event RoutedEventHandler WebsiteClick;
        public event RoutedEventHandler LikeClick;
        public event CommentHandler AddCommentClick;
        public event ProfileHandler ProfileClick;
        public event RoutedEventHandler CommentClick;
        public event RoutedEventHandler PlayClick;
        public event RoutedEventHandler DownloadClick;
        public event RoutedEventHandler RemoveClick;
        public event MouseEventHandler Close;

        public MediaView()
        {
            this.InitializeComponent();
        }

        public Instagram InstagramService {
            get { return instagram; }
            set { instagram = value; }
        }

        public string Source { get; set; }

        public string Id {
            get { return _id; }
            set { _id = value; }
        }

        public string Avatar {
            get { return _avatar; }
            set { _avatar = value; }
        }
        public string Username { get; set; }
        public string Status { get; set; }
        public string Website { get; set; }
        public string Caption { get; set; }
        public string Recaiver { get; set; }

        public UIElementCollection Comments {
            get {
                return this.CommentsPanel.Children;
            }
        }

        /// <summary>
        /// The getter reads the effective IsVisible, so it can be false even after setting true
        /// while the control is not on screen. The setter also selects or deselects the comments
        /// tab.
        /// </summary>
        public bool IsComments {
            get { return this.CommentSelector.IsVisible; }
            set { this.CommentSelector.Visibility = value ? Visibility.Visible : Visibility.Collapsed; this.CommentSelector.IsSelected = value; }
        }

        public bool IsLike { get; set; }
        public bool IsPlay { get; set; }
        public bool IsPlayning { get; set; }

        public bool IsRemovable { get; set; }

        string _avatar;

        MediaBox _box;

        Instagram instagram;

        string _id;

        /// <summary>
        /// Stores the owning MediaBox; until this is called, OnLike always reverts the toggle.
        /// </summary>
        public void Box(MediaBox box)
        {
            _box = box;
        }

        void OnOverlayEnter(object sender, MouseEventArgs e)
        {
            this.PART_Username.TextDecorations = TextDecorations.Underline;
        }

        void OnOverlayLeave(object sender, MouseEventArgs e)
        {
            this.PART_Username.TextDecorations = null;
        }

        void OnOverlayPlay(object sender, MouseButtonEventArgs e)
        {
            if (this.PlayClick != null) {
                this.PlayClick(this, e);
            }
        }

        void OnUsername(object sender, RoutedEventArgs e)
        {
            if (this.UsernameClick != null) {
                this.UsernameClick(this, e);
            }
        }

        void OnWebsite(object sender, RoutedEventArgs e)
        {
            if (this.WebsiteClick != null) {
                this.WebsiteClick(this, e);
            }
        }

        /// <summary>
        /// When this runs, the checkbox has already flipped, so its new state is sent as the like
        /// value. Only an "ok" reply reorders the box and raises LikeClick. Any other reply leaves
        /// the new check state in place.
        /// </summary>
        void OnLike(object sender, RoutedEventArgs e)
        {
            if (_box != null && this.InstagramService != null) {
                try {
                    var lk = this.InstagramService.Like(Id, this.PART_Like.IsChecked.GetValueOrDefault());
                    if (lk.Message == "ok") {
                        _box.Reorder(this.Id);
                        if (this.LikeClick != null) {
                            this.LikeClick(this, e);
                        }
                    }  
                } catch {

                    this.PART_Like.IsChecked = !this.PART_Like.IsChecked;
                }          
            } else {

                // Without a box or service nothing is sent, so the user's click is undone.
                this.PART_Like.IsChecked = !this.PART_Like.IsChecked;
            }         
        }

        void OnComments(object sender, RoutedEventArgs e)
        {
            if (this.CommentClick != null) {
                this.CommentClick(this, e);
            }
        }

        /// <summary>
        /// Starts the Media element before notifying listeners; OnMediaLoaded also calls this path
        /// for autoplay.
        /// </summary>
        void OnPlay(object sender, RoutedEventArgs e)
        {
            this.Media.Play();
            if (this.PlayClick != null) {
                this.PlayClick(this, e);
            } 
        }

        void OnDownload(object sender, RoutedEventArgs e)
        {
            if (this.DownloadClick != null) {
                this.DownloadClick(this, e);
            }  
        }

        void OnRemove(object sender, RoutedEventArgs e)
        {
            if (this.RemoveClick != null) {
                this.RemoveClick(this, e);
            }   
        }

        /// <summary>
        /// If IsPlayning was set before the media finished loading, playback starts as soon as
        /// loading completes.
        /// </summary>
        void OnMediaLoaded(object sender, RoutedEventArgs e)
        {
            if (this.IsPlayning) {
                this.OnPlay(sender, e);
            }           
        }

        /// <summary>
        /// Clears the flag so a later load does not autoplay, and stops the Media element so it is
        /// ready to play again.
        /// </summary>
        void OnMediaEnd(object sender, RoutedEventArgs e)
        {
            this.IsPlayning = false;
            this.Media.Stop();
        }

        void OnClose(object sender, MouseButtonEventArgs e)
        {
            if (this.Close != null) {
                this.Close(this, e);
            }
        }

        /// <summary>
        /// From the comments tab, Back returns to the media tab instead of closing the view.
        /// </summary>
        void OnBack(object sender, RoutedEventArgs e)
        {
            if (this.CommentSelector.IsSelected) {
                this.MediaSelector.IsSelected = true;
            } else {
                // Close handlers receive null event args from this path and from OnButtonClose.
                this.OnClose(sender, null);
            }
        }

        /// <summary>
        /// Recaiver is a plain auto-property with no change notification, so the bound TextBlock
        /// must be refreshed by hand to show the cleared value.
        /// </summary>
        void OnRemoveRecaiver(object sender, MouseButtonEventArgs e)
        {
            this.Recaiver = null;
            ((TextBlock)sender).GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
        }

        void OnAddComment(object sender, RoutedEventArgs e)
        {
            var txt = this.PART_Text.Text;
            // Whitespace-only text raises nothing. The sender passed on is the clicked element,
            // not this control.
            if (!string.IsNullOrEmpty(txt) && !string.IsNullOrWhiteSpace(txt)) {
                if (this.AddCommentClick != null) {
                    this.AddCommentClick(sender, this.Recaiver, this.PART_Text.Text);
                }                
            }
        }

        void OnButtonClose(object sender, RoutedEventArgs e)
        {
            this.OnClose(sender, null);
        }
    }
}
