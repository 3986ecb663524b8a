/*
 * Wraps a single button that the host shows or collapses through Show and Hide. Each click is
 * raised again as Click, with this control as the sender rather than the inner button.
 */
using System.Windows;
using System.Windows.Controls;
using InstagramApi;
using Program;
using System.Windows.Threading;

namespace Program.Controls
{
    public partial class More : UserControl
    {
        public event RoutedEventHandler Click;

        public More()
        {
            this.InitializeComponent();
        }

        public void Show()
        {
            this.PART_Button.Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            this.PART_Button.Visibility = Visibility.Collapsed;
        }

        private void OnClick(object sender, RoutedEventArgs e)
        {
            if (this.Click != null) {
                this.Click(this, e);
            }
        }
    }
}
