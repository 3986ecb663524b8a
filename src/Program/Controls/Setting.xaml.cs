/*
 * A WPF control for editing the signed-in account held by an Instagram object, which the host must
 * assign through InstagramService before Update or any handler runs, since they use it without a
 * check. Update fills the form from that object and checks the stored avatar, Reset blanks it, and
 * OnSave sends the edited fields back, then raises PasswordChanged and AvatarChanged. The password
 * change and the avatar upload run on extra threads. Their results come back to the form through
 * the Dispatcher or through captured locals. Most outcomes appear in the single PART_Notify text
 * block, and NotifySelector's header gains a "(1)" counter when a notice needs attention.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using InstagramApi;

namespace Program.Controls
{
    public partial class Setting : UserControl
    {
        /// <summary>
        /// Receives the avatar image produced by a save; OnSaveAvatar can pass null when neither of
        /// its copies of the file succeeded.
        /// </summary>
        public delegate void AvatarHandler(BitmapImage avatar);
        /// <summary>
        /// Carries the new password and login after a password change, or an empty password with
        /// the possibly changed login after OnSave.
        /// </summary>
        public delegate void PasswordHandler(Setting sender, string password, string login);

        /// <summary>
        /// Set only through the write-only InstagramService property; the password worker thread
        /// shares it and locks its Guard while using it.
        /// </summary>
        private Instagram instagram;

        /// <summary>
        /// Raised on the UI thread in both places that fire it: through Dispatcher.Invoke from the
        /// password worker, and directly in OnSave.
        /// </summary>
        public event PasswordHandler PasswordChanged;
        public event AvatarHandler AvatarChanged;

        public Setting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the account fields into the form, the privacy and gender the service holds into
        /// the radio buttons, and checks the stored avatar at DataDir/login/avatar.jpg.
        /// </summary>
        public void Update()
        {
            // The text boxes are filled afterwards from the Instagram properties, so those values
            // replace any text placed in them during this call.
            instagram.SettingsAccount(false, ref PART_Name, ref PART_Mail, ref PART_Login, ref PART_Website, ref PART_About, ref PART_Phone, ref OpenAccount, ref CloseAccount, ref None, ref Man, ref FoMan);
            PART_Name.Text = instagram.Name;
            PART_Login.Text = instagram.Login;
            PART_Website.Text = instagram.Website;
            PART_About.Text = instagram.About;
            PART_Mail.Text = instagram.Email;
            PART_Phone.Text = instagram.Phone;
            string path = Path.Combine(Instagram.DataDir, instagram.Login, "avatar.jpg");

            if (File.Exists(path))
            {
                try
                {
                    // The bitmap is decoded only as a check that the file is a readable image and
                    // is not kept; OnLoad reads the file fully during EndInit, and
                    // DecodePixelWidth keeps the decode small. A decode error leaves the path
                    // field empty, so OnSave then treats the avatar as absent.
                    BitmapImage image = new BitmapImage();
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.UriSource = new Uri(path);
                    image.DecodePixelWidth = 60;
                    image.EndInit();
                    PART_PathAvatar.Text = path;                     
                }
                catch { PART_PathAvatar.Text = ""; }
            }
            else
            {
                // A missing file also shows a notice formatted with the expected path, whereas a
                // file that fails to decode only clears the path field.
                PART_PathAvatar.Text = "";
                PART_Notify.Visibility = Visibility.Visible;
                PART_Notify.Text = string.Format(Instagram.NotifyFileNotFound, Path.Combine(Instagram.DataDir, instagram.Login, "avatar.jpg"));
            }
        }

        /// <summary>
        /// Blanks the text fields and the notice text; the password boxes, radio buttons, notice
        /// visibility and NotifySelector header keep their state.
        /// </summary>
        public void Reset()
        {
            PART_Name.Text = "";
            PART_Login.Text = "";
            PART_Website.Text = "";
            PART_About.Text = "";
            PART_Mail.Text = "";
            PART_Phone.Text = "";
            PART_PathAvatar.Text = "";
            PART_Notify.Text = "";
        }

        /// <summary>
        /// Each PasswordBox holds one of three steps: old, new and confirmation. The checks and the
        /// change use what was typed in them.
        /// </summary>
        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            // The outcome depends on whether the new password has at least six characters and
            // equals the confirmation; for example new and confirmation both "abcdef" with a
            // different old value starts the change, while "abc" typed in both gives
            // NotifyPasswordUnCorrect.
            string password, newPassword, confirmPassword;

            password = PART_OldPwd.Password;
            newPassword = PART_NewPwd.Password;
            confirmPassword = PART_ConfirmPwd.Password;

            string text;

            if
            (
                newPassword.Length >= 6
                &&
                newPassword.Equals(confirmPassword)
            )
            {
                // An old password equal to the new one is refused with a notice, and no request is
                // sent.
                if (password.Equals(newPassword))
                {
                    PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppForeground");
                    PART_Notify.Visibility = Visibility.Visible;
                    PART_Notify.Text = text = Instagram.NotifyPasswordEqual;
                    NotifySelector.Header = string.Format("{0} ({1})", NotifySelector.Tag, "1");
                }
                else
                {
                    // The worker reads PasswordChanged only after the one-second wait, and with no
                    // subscribers it sends nothing, although the success text below is still
                    // shown.
                    new Thread // ждем чтобы пользователь успел стереть введенные данные
                    (
                        () =>
                        {
                            Thread.Sleep(1000);

                            PasswordHandler handler;
                            object[] param;
                            // Copying the event into a local before the null check means a handler
                            // removed concurrently cannot leave a null to be called.
                            if ((handler = PasswordChanged) != null)
                            {
                                // The invocation list is a snapshot taken here, so handlers added
                                // later are not called for this change.
                                if (null != (param = handler.GetInvocationList()))
                                {
                                    // Holding Guard keeps this rebuild and save from running at
                                    // the same time as other code that takes the same lock on the
                                    // Instagram object.
                                    lock (instagram.Guard)
                                    {
                                        try
                                        {
                                            // The account is recreated from its current fields,
                                            // with confirmPassword as the password and an empty
                                            // third argument, and then saved; subscribers are told
                                            // only if both calls return without throwing.
                                            instagram.Create(instagram.Name, instagram.Email, "", Instagram.DataDir, instagram.Login, confirmPassword, instagram.Phone, instagram.About, instagram.Category, instagram.Website);
                                            instagram.SaveAccountData(true, false);
                                            Action action = () =>
                                            {
                                                foreach (PasswordHandler o in param)
                                                    o(this, confirmPassword, instagram.Login);
                                            };
                                            // Dispatcher.Invoke blocks the worker until every
                                            // handler has run on the UI thread, and Guard stays
                                            // locked during that time.
                                            PART_Notify.Dispatcher.Invoke(action);
                                        }
                                        catch (Exception ex)
                                        {
                                            try
                                            {
                                                // A failure leaves the stack trace in ErrorFile and
                                                // on the clipboard, which only the UI thread can
                                                // reach. Any error while doing this is swallowed, so
                                                // the worker thread cannot crash the process.
                                                using (StreamWriter stream = File.CreateText(Instagram.ErrorFile))
                                                    stream.WriteLine(ex.ToString());

                                                Action copy = () => Clipboard.SetDataObject(ex.ToString(), false);
                                                PART_Notify.Dispatcher.Invoke(copy);
                                            }
                                            catch { }
                                            // The failure replaces the success text.
                                            Action failed = () =>
                                            {
                                                PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppForeground");
                                                // An InstagramException shows its own message; any
                                                // other error points to ErrorFile, with line breaks
                                                // in the template turned into spaces so the notice
                                                // stays on one line.
                                                PART_Notify.ToolTip = PART_Notify.Text = ex is InstagramException ? ex.Message : String.Format(Instagram.NotifyErrorFile.Replace("\r\n", " "), Instagram.ErrorFile);
                                            };
                                            PART_Notify.Dispatcher.Invoke(failed);
                                        }
                                        // Runs after either outcome and removes the "(1)" counter
                                        // from the header.
                                        Action reset = () => { NotifySelector.Header = NotifySelector.Tag; };
                                        NotifySelector.Dispatcher.Invoke(reset);
                                    }
                                }
                            }
                        }
                    ).Start();
                    // The success text appears at once, before the worker thread has actually sent
                    // the change; a failure replaces it.
                    PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppSuccessful");
                    PART_Notify.Visibility = Visibility.Visible;
                    PART_Notify.Text = text = Instagram.NotifyPasswordChanged;
                }
            }
            else if
            (
                newPassword.Length < 6
                &&
                newPassword.Equals(confirmPassword)
            )
            {
                // A matching pair shorter than six characters.
                PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppForeground");
                PART_Notify.Visibility = Visibility.Visible;
                PART_Notify.Text = text = Instagram.NotifyPasswordUnCorrect;
                NotifySelector.Header = string.Format("{0} ({1})", NotifySelector.Tag, "1");
            }
            else if
            (
                newPassword.Length >= 6
                &&
                !newPassword.Equals(confirmPassword)
            )
            {
                // Long enough, but different from the confirmation.
                PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppForeground");
                PART_Notify.Visibility = Visibility.Visible;
                PART_Notify.Text = text = Instagram.NotifyPasswordUnEquals;
                NotifySelector.Header = string.Format("{0} ({1})", NotifySelector.Tag, "1");
            }
            else if
            (
                newPassword.Length >= 6
                &&
                newPassword.Equals(confirmPassword)
            )
            {
                PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppForeground");
                PART_Notify.Visibility = Visibility.Visible;
                PART_Notify.Text = text = Instagram.NotifyPasswordUnCorrectAndEquals;
                NotifySelector.Header = string.Format("{0} ({1})", NotifySelector.Tag, "1");
            }
            else
            {
                // Reached when the new password is shorter than six characters and also differs
                // from the confirmation, for example "abc" against "abd".
                PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppForeground");
                PART_Notify.Visibility = Visibility.Visible;
                PART_Notify.Text = text = Instagram.NotifyPasswordUnCorrectAndUnEquals;
                NotifySelector.Header = string.Format("{0} ({1})", NotifySelector.Tag, "1");
            }
            // text is set in every branch, so the tooltip matches the notice shown now; a later
            // failure in the worker replaces both.
            PART_Notify.ToolTip = text;
        }

        /// <summary>
        /// Write-only; it must be set before Update, OnSave or the password and avatar handlers
        /// run.
        /// </summary>
        public Instagram InstagramService
        {
            set { instagram = value; }
        }

        /// <summary>
        /// Each click moves the single visible password box from old to new to confirmation and
        /// back to old. Hidden rather than Collapsed keeps each box's layout space reserved.
        /// </summary>
        private void OnPassword(object sender, RoutedEventArgs e)
        {
            if (PART_OldPwd.Visibility == Visibility.Visible)
            {
                PART_NewPwd.Visibility = Visibility.Visible;
                PART_OldPwd.Visibility = PART_ConfirmPwd.Visibility = Visibility.Hidden;
            }
            else if (PART_NewPwd.Visibility == Visibility.Visible)
            {
                PART_ConfirmPwd.Visibility = Visibility.Visible;
                PART_OldPwd.Visibility = PART_NewPwd.Visibility = Visibility.Hidden;
            }
            else
            {
                PART_OldPwd.Visibility = Visibility.Visible;
                PART_NewPwd.Visibility = PART_ConfirmPwd.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Sends all form fields in one SaveAccountData call, then rewrites the cookies, raises the
        /// events and calls SettingsAccount with true. An exception at any of these steps skips the
        /// steps after it, and the notice after the try is set in every case.
        /// </summary>
        private void OnSave(object sender, RoutedEventArgs e)
        {
            string text, path = null;
            BitmapImage image;
            // The lowered login names the avatar folder, the salted string and the ds_user cookie;
            // it is stored on the Instagram object even if the save then fails.
            instagram.Login = PART_Login.Text.ToLower();

            try
            {
                // An empty path field means no new avatar: the second argument is true, and image
                // and path stay null. Otherwise CopyImage copies the chosen file to
                // DataDir/login/avatar.jpg. C# evaluates arguments left to right, so path is
                // assigned inside this argument before it is passed as the next one.
                instagram.SaveAccountData(false,
                                          this.PART_PathAvatar.Text.Equals(""),
                                          (image = this.PART_PathAvatar.Text.Equals("") ?
                                                   null
                                                   :
                                                   Instagram.CopyImage(PART_PathAvatar.Text, path = Path.Combine(Instagram.DataDir, instagram.Login, "avatar.jpg"))
                                          ),
                                          path,
                                          PART_Name.Text,
                                          PART_Mail.Text,
                                          Service.Encrypt(String.Format("++SALT_PREFIX++{0}++SALT_SUFFIX++", instagram.Login)),
                                          PART_Phone.Text,
                                          PART_About.Text,
                                          "",
                                          PART_Website.Text,
                                          "",
                                          "",
                                          OpenAccount.IsChecked.Value,
                                          None.IsChecked.Value,
                                          Man.IsChecked.Value);

                // The cookie string is rebuilt so that ds_user carries the possibly changed login,
                // while csrftoken, ds_user_id and sessionid are read back from the current cookies
                // unchanged.
                instagram.Cookies.SetCookies(Instagram.Uri, string.Format("ds_user={0}; csrftoken={1}; ds_user_id={2}; sessionid={3}", instagram.Login, instagram.Cookies.GetCookies(Instagram.Uri).ParseValueByKey("csrftoken"), instagram.Cookies.GetCookies(Instagram.Uri).ParseValueByKey("ds_user_id"), instagram.Cookies.GetCookies(Instagram.Uri).ParseValueByKey("sessionid")));
                // Subscribers receive an empty password and the login as saved.
                if (PasswordChanged != null)
                    PasswordChanged(this, "", instagram.Login);

                // AvatarChanged fires only when this save copied a new avatar.
                if (AvatarChanged != null && image != null)
                    AvatarChanged(image);

                instagram.SettingsAccount(true, ref PART_Name, ref PART_Mail, ref PART_Login, ref PART_Website, ref PART_About, ref PART_Phone, ref OpenAccount, ref CloseAccount, ref None, ref Man , ref FoMan);

                text = Instagram.NotifyAccountUpdate;
                // Only a successful save schedules this: after three seconds the notice is cleared
                // and hidden on the UI thread, so error notices stay visible.
                new Thread
                ( 
                    () =>
                    {
                        Thread.Sleep(3000);
                        Action action = () => { PART_Notify.Text = ""; PART_Notify.Visibility = Visibility.Hidden; };
                        PART_Notify.Dispatcher.Invoke(action);
                    }
                )
                .Start();
            }
            catch (InstagramApi.InstagramException ex)
            {
                // An InstagramException shows its own message; any other error shows the ErrorFile
                // notice.
                text = ex.Message;
            }
            catch
            {
                text = String.Format(Instagram.NotifyErrorFile.Replace("\r\n", " "), Instagram.ErrorFile);
            }

            PART_Notify.Text = text;
            // Success is recognised only by the text equalling NotifyAccountUpdate.
            PART_Notify.Foreground = text == Instagram.NotifyAccountUpdate ? (Brush)Application.Current.FindResource("AppSuccessful") : (Brush)Application.Current.FindResource("AppForeground");
            PART_Notify.Visibility = Visibility.Visible;
            PART_Notify.ToolTip = text;
            // The header counter is cleared whatever the outcome.
            NotifySelector.Header = NotifySelector.Tag;
        }

        /// <summary>
        /// Lets the user pick an image with a Windows Forms dialog and, if the file decodes, stores
        /// its path in PART_PathAvatar for OnSave or OnSaveAvatar; nothing is uploaded here.
        /// </summary>
        private void OnOpenAvatar(object sender, RoutedEventArgs e)
        {
            PART_Notify.Visibility = Visibility.Hidden;
            PART_Notify.Text = "";
            NotifySelector.Header = NotifySelector.Tag;
            try
            {
                System.Windows.Forms.OpenFileDialog open = new System.Windows.Forms.OpenFileDialog();
                open.CheckFileExists = true;
                open.Multiselect = false;
                open.Filter = "Image files (*.bmp, *.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.bmp; *.jpg; *.jpeg; *.jpe; *.jfif; *.png";

                System.Windows.Forms.DialogResult result = open.ShowDialog(System.Windows.Forms.Control.FromHandle(new System.Windows.Interop.WindowInteropHelper(Application.Current.MainWindow).Handle));
                // Cancelling the dialog leaves the path field as it was.
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    string path = open.FileName;

                    if (File.Exists(path))
                    {
                        try
                        {
                            // The same decode check as in Update: a file WPF cannot decode clears
                            // the path field instead of keeping it.
                            BitmapImage image = new BitmapImage();
                            image.BeginInit();
                            image.CacheOption = BitmapCacheOption.OnLoad;
                            image.UriSource = new Uri(path);
                            image.DecodePixelWidth = 60;
                            image.EndInit();
                            PART_PathAvatar.Text = path;
                        }
                        catch { PART_PathAvatar.Text = ""; }
                    }
                    else PART_PathAvatar.Text = "";
                }
            }
            catch (Exception ex)
            {
                // Dialog errors are written to ErrorFile and copied to the clipboard without a
                // notice; this runs on the UI thread, so the clipboard can be set directly.
                try
                {
                    using (StreamWriter stream = File.CreateText(Instagram.ErrorFile))
                        stream.WriteLine(ex.ToString());

                    Clipboard.SetDataObject(ex.ToString(), false);
                }
                catch { }
            }
        }

        /// <summary>
        /// Uploads the chosen avatar on a worker thread while the UI thread waits for it, so the
        /// window stays blocked until the worker ends or Options.Timeout seconds pass. The worker
        /// copies the file to DataDir/login/avatar.jpg and waits for SaveImage's result. Its
        /// outcome comes back only through the captured image and notification locals.
        /// </summary>
        private void OnSaveAvatar(object sender, RoutedEventArgs e)
        {
            PART_Notify.Visibility = Visibility.Hidden;
            PART_Notify.Text = "";
            NotifySelector.Header = NotifySelector.Tag;
            // Read here on the UI thread; the worker uses only this copy.
            string path = PART_PathAvatar.Text;
            BitmapImage image = null;
            string notification = null; 
            Thread thread = new Thread
            (
                 () =>
                 {
                     try
                     {
                         bool status = this.instagram.SaveImage(image = Instagram.CopyImage(path, Path.Combine(Instagram.DataDir, instagram.Login, "avatar.jpg")), false, true).Result;
                         // A false result shows EXPLICITLY_FORBIDDEN instead of the success text.
                         notification = status? Instagram.NotifyAvatarUpdate : InstagramApi.Directives.EXPLICITLY_FORBIDDEN;
                     }
                     catch (InstagramApi.InstagramException ex)
                     {
                         notification = ex.Message;
                     }
                     catch (Exception ex)
                     {
                         try
                         {
                             using (StreamWriter stream = File.CreateText(Instagram.ErrorFile))
                                 stream.WriteLine(ex.ToString());
                             image.Dispatcher.InvokeShutdown();
                             notification = String.Format(Instagram.NotifyErrorFile.Replace("\r\n", " "), Instagram.ErrorFile);
                         }
                         catch
                         {
                             // Reached when logging the error fails; the notice is the same as on
                             // the path above.
                             notification = String.Format(Instagram.NotifyErrorFile.Replace("\r\n", " "), Instagram.ErrorFile);
                         }
                     }
                 }
            );
            // The worker creates the BitmapImage, so it runs in an STA apartment; as a background
            // thread it cannot keep the process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            DateTime started = DateTime.Now;
            // Checks every 200 ms; for example, with a Timeout of 30 the loop ends at the latest
            // about 30.2 seconds after the start.
            while (thread.IsAlive && DateTime.Now.Subtract(started).TotalSeconds <= instagram.Options.Timeout)
                Thread.Sleep(200);

            if (thread.IsAlive)
            {
                // Suspend is tried first, and Abort only if Suspend throws. A timed-out upload
                // gets the TIMEOUT notice with the counter, and AvatarChanged is not raised.
                try { thread.Suspend(); } catch { try { thread.Abort(); } catch { } }
                PART_Notify.Text = InstagramApi.Directives.TIMEOUT;
                PART_Notify.Foreground = (Brush)Application.Current.FindResource("AppForeground");
                PART_Notify.Visibility = Visibility.Visible;
                PART_Notify.ToolTip = PART_Notify.Text;
                NotifySelector.Header = String.Format("{0} ({1})", NotifySelector.Tag, "1");
            }
            else
            {
                // A non-null image means the worker got as far as copying the file, so its
                // notification is shown as it stands.
                if (image != null)
                {
                    Action action = 
                    () =>
                    {
                        PART_Notify.Text = notification;
                        PART_Notify.Foreground = notification.Equals(Instagram.NotifyAvatarUpdate) ? (Brush)Application.Current.FindResource("AppSuccessful") : (Brush)Application.Current.FindResource("AppForeground");
                        PART_Notify.Visibility = Visibility.Visible;
                        PART_Notify.ToolTip = notification;
                        // An empty notification adds no counter to the header.
                        NotifySelector.Header = String.IsNullOrEmpty(notification)? NotifySelector.Tag : String.Format("{0} ({1})", NotifySelector.Tag, "1");
                    };
                    // Invoke on the UI thread's own dispatcher runs the action at once.
                    PART_Notify.Dispatcher.Invoke(action);
                }
                else
                {
                    // When the worker produced no image, the file is copied again here on the UI
                    // thread, so AvatarChanged still gets an image; if that copy fails too, the
                    // worker's notice stands.
                    try { image = Instagram.CopyImage(path, Path.Combine(Instagram.DataDir, instagram.Login, "avatar.jpg")); }
                    catch { }
                    Action action = 
                    () =>
                    {
                        PART_Notify.Text = notification;
                        PART_Notify.Foreground = notification.Equals(Instagram.NotifyAvatarUpdate) ? (Brush)Application.Current.FindResource("AppSuccessful") : (Brush)Application.Current.FindResource("AppForeground");
                        PART_Notify.Visibility = Visibility.Visible;
                        PART_Notify.ToolTip = notification;
                        // This path never adds the counter to the header.
                        NotifySelector.Header = NotifySelector.Tag;
                    };
                    PART_Notify.Dispatcher.Invoke(action);
                }

                // Raised on both completed paths with whatever image exists, which is null if both
                // copies failed.
                if (AvatarChanged != null)
                    AvatarChanged(image);
            }
        }


        /// <summary>
        /// Hides and clears the notice and moves the selection from NotifySelector to
        /// EmptySelector.
        /// </summary>
        private void OnNotifyClose(object sender, RoutedEventArgs e)
        {
            PART_Notify.Visibility = Visibility.Hidden;
            PART_Notify.Text = "";
            NotifySelector.IsSelected = false;
            EmptySelector.IsSelected = true;
            NotifySelector.Header = NotifySelector.Tag;
        }

        private void PART_Login_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Each text input must consist only of ASCII letters, digits, underscore, dot or
            // hyphen, or it is swallowed; OnSave later lowercases the login.
            Regex r = new Regex("^[a-zA-Z0-9_.-]+$");
            e.Handled = !r.IsMatch(e.Text);
        }
    }
}
