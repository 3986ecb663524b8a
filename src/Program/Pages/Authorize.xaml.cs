using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Program.Pages
{
    public partial class Authorize : UserControl, IComponentConnector
    {
        private RoutedEventHandler loginPressed;
        private RoutedEventHandler signinPressed;
        private RoutedEventHandler resetPressed;
        private TextBox PART_Login;
        private PasswordBox PART_Password;
        private CheckBox PART_Remember;
        private bool _contentLoaded;

        public event RoutedEventHandler LoginPressed { add => ((AddLoginPressed)Module.Invoke.Invoke(1350))(this, value); remove => ((RemoveLoginPressed)Module.Invoke.Invoke(1351))(this, value); }

        public event RoutedEventHandler SigninPressed { add => ((AddSigninPressed)Module.Invoke.Invoke(1352))(this, value); remove => ((RemoveSigninPressed)Module.Invoke.Invoke(1353))(this, value); }

        public event RoutedEventHandler ResetPressed { add => ((AddResetPressed)Module.Invoke.Invoke(1354))(this, value); remove => ((RemoveResetPressed)Module.Invoke.Invoke(1355))(this, value); }

        public Authorize()
        {
            InitializeComponent();
        }

        public string Login { get => ((GetLogin)Module.Invoke.Invoke(1356))(this); set => ((SetLogin)Module.Invoke.Invoke(1357))(this, value); }

        public string Password { get => ((GetPassword)Module.Invoke.Invoke(1358))(this); set => ((SetPassword)Module.Invoke.Invoke(1359))(this, value); }

        public bool? Remember { get => ((GetRemember)Module.Invoke.Invoke(1360))(this); set => ((SetRemember)Module.Invoke.Invoke(1361))(this, value); }

        public void Reset() { ((ResetAction)Module.Invoke.Invoke(1362))(this); }

        private void OnLogin(object sender, RoutedEventArgs e) { ((LoginHandler)Module.Invoke.Invoke(1363))(this, sender, e); }

        private void OnSignin(object sender, RoutedEventArgs e) { ((SigninHandler)Module.Invoke.Invoke(1364))(this, sender, e); }

        private void OnResetPassword(object sender, RoutedEventArgs e) { ((ResetPasswordHandler)Module.Invoke.Invoke(1365))(this, sender, e); }

        private void OnPasswordChanged(object sender, RoutedEventArgs e) { ((PasswordChangedHandler)Module.Invoke.Invoke(1366))(this, sender, e); }

        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() { ((InitializeAction)Module.Invoke.Invoke(1367))(this); }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerNonUserCode]
        [GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
        void IComponentConnector.Connect(int connectionId, object target) { ((ConnectAction)Module.Invoke.Invoke(1368))(this, connectionId, target); }

        private delegate void AddLoginPressed(Authorize owner, RoutedEventHandler value);
        private delegate void RemoveLoginPressed(Authorize owner, RoutedEventHandler value);
        private delegate void AddSigninPressed(Authorize owner, RoutedEventHandler value);
        private delegate void RemoveSigninPressed(Authorize owner, RoutedEventHandler value);
        private delegate void AddResetPressed(Authorize owner, RoutedEventHandler value);
        private delegate void RemoveResetPressed(Authorize owner, RoutedEventHandler value);
        private delegate string GetLogin(Authorize owner);
        private delegate void SetLogin(Authorize owner, string value);
        private delegate string GetPassword(Authorize owner);
        private delegate void SetPassword(Authorize owner, string value);
        private delegate bool? GetRemember(Authorize owner);
        private delegate void SetRemember(Authorize owner, bool? value);
        private delegate void ResetAction(Authorize owner);
        private delegate void LoginHandler(Authorize owner, object sender, RoutedEventArgs e);
        private delegate void SigninHandler(Authorize owner, object sender, RoutedEventArgs e);
        private delegate void ResetPasswordHandler(Authorize owner, object sender, RoutedEventArgs e);
        private delegate void PasswordChangedHandler(Authorize owner, object sender, RoutedEventArgs e);
        private delegate void InitializeAction(Authorize owner);
        private delegate void ConnectAction(Authorize owner, int connectionId, object target);
    }
}
