using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Program.Pages
{
    public partial class Authorize
    {
        /// <summary>
        /// The parts of the page that Connect takes, by their connection numbers from 1.
        /// </summary>
        private static readonly string[] Parts = { "PART_Login", "PART_Password", "PART_Remember", "PART_LoginButton", "PART_SigninButton", "PART_ResetButton" };

        /// <summary>
        /// The body of the member with this number, in the order the members stand: the events'
        /// add and remove, Login, Password and Remember's get and set, Reset, the four handlers,
        /// InitializeComponent and Connect.
        /// </summary>
        internal static Delegate Member(int number)
        {
            switch (number)
            {
                case 1350: return new AddLoginPressed((p, value) => p.loginPressed += value);
                case 1351: return new RemoveLoginPressed((p, value) => p.loginPressed -= value);
                case 1352: return new AddSigninPressed((p, value) => p.signinPressed += value);
                case 1353: return new RemoveSigninPressed((p, value) => p.signinPressed -= value);
                case 1354: return new AddResetPressed((p, value) => p.resetPressed += value);
                case 1355: return new RemoveResetPressed((p, value) => p.resetPressed -= value);
                case 1356: return new GetLogin(p => p.PART_Login.Text);
                case 1357: return new SetLogin((p, value) => p.PART_Login.Text = value);
                case 1358: return new GetPassword(p => p.PART_Password.Password);
                case 1359: return new SetPassword((p, value) => p.PART_Password.Password = value);
                case 1360: return new GetRemember(p => p.PART_Remember.IsChecked);
                case 1361: return new SetRemember((p, value) => p.PART_Remember.IsChecked = value);
                case 1362: return new ResetAction(p =>
                {
                    p.PART_Login.Text = "";
                    p.PART_Password.Password = "";
                    p.PART_Remember.IsChecked = false;
                });
                case 1363: return new LoginHandler((p, sender, e) => p.loginPressed?.Invoke(p, e));
                case 1364: return new SigninHandler((p, sender, e) => p.signinPressed?.Invoke(p, e));
                case 1365: return new ResetPasswordHandler((p, sender, e) => p.resetPressed?.Invoke(p, e));
                // The hint stays in view only while the password box is empty.
                case 1366: return new PasswordChangedHandler((p, sender, e) =>
                    ((UIElement)p.PART_Password.FindName("PART_Hint")).Visibility = p.PART_Password.Password.Length == 0 ? Visibility.Visible : Visibility.Hidden);
                // The page has no class of its own: it is loaded as it is, each part is handed to
                // Connect by number as the BAML loader does, and a frame hosts it.
                case 1367: return new InitializeAction(p =>
                {
                    if (p._contentLoaded)
                        return;
                    p._contentLoaded = true;
                    var page = (Page)Application.LoadComponent(new Uri("/Program;component/Pages/Authorize.xaml", UriKind.Relative));
                    for (int i = 0; i < Parts.Length; i++)
                        ((IComponentConnector)p).Connect(i + 1, page.FindName(Parts[i]));
                    p.Content = new Frame { Content = page, NavigationUIVisibility = System.Windows.Navigation.NavigationUIVisibility.Hidden };
                });
                case 1368: return new ConnectAction((p, connectionId, target) =>
                {
                    switch (connectionId)
                    {
                        case 1: p.PART_Login = (TextBox)target; break;
                        case 2: p.PART_Password = (PasswordBox)target; p.PART_Password.PasswordChanged += p.OnPasswordChanged; break;
                        case 3: p.PART_Remember = (CheckBox)target; break;
                        case 4: ((Button)target).Click += p.OnLogin; break;
                        case 5: ((Button)target).Click += p.OnSignin; break;
                        case 6: ((Button)target).Click += p.OnResetPassword; break;
                    }
                });
            }
            return null;
        }
    }
}
