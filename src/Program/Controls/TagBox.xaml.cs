using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Program.Controls
{
    public partial class TagBox : UserControl
    {
        private RoutedEventHandler clickEventHandler;
        private string _id;

        /// <summary>
        /// The event is stored in a private delegate so clicks on the inner Button can be raised
        /// with the TagBox as sender.
        /// </summary>
        public event RoutedEventHandler Click { add { clickEventHandler += value; } remove { clickEventHandler -= value; } }	


        public TagBox()
        {
            InitializeComponent();
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Hashtag
        {
            // Strips the leading '#' that the setter adds. It throws if the tag text is empty.
            get { return PART_Tag.Text.Substring(1, PART_Tag.Text.Length - 1); }
            set { PART_Tag.Text = "#" + value; }
        }
        public double Count
        {
            get
            {
                double size;
                // Reads the number before the first space and scales it by the suffix: "2.5 K
                // posts" gives 2500. K is tested before M and B.
                if (PART_Posts.Text.IndexOf('K') != -1 || PART_Posts.Text.IndexOf('M') != -1 || PART_Posts.Text.IndexOf('B') != -1)
                {
                    Regex re = new Regex("(.*?) ");
                    // The invariant culture is used here so "2.5" parses the same way under every
                    // locale.
                    double length = double.Parse(re.Match(PART_Posts.Text).Value.Trim(), CultureInfo.InvariantCulture);

                    if (PART_Posts.Text.IndexOf('K') != -1)
                        size = length * 1000;
                    else if (PART_Posts.Text.IndexOf('M') != -1)
                        size = length * 1000000;
                    else if (PART_Posts.Text.IndexOf('B') != -1)
                        size = length * 1000000000;
                    else
                        size = 0;
                }
                else if (PART_Posts.Text.IndexOf(' ') != -1)
                {
                    Regex r = new Regex("(.*?) ");
                    // A plain count is parsed with the current culture. If parsing fails, the
                    // count is 0.
                    double.TryParse(r.Match(PART_Posts.Text).Value.Trim(), out size);
                }
                else
                    size = 0;

                return size;
            }
            set
            {
                string text = value >= 1000000000000 ? ConvertFormat(String.Format("{0:0} B posts", value / 1000000000000 * 100), 2) :
                              value >= 1000000000 ? ConvertFormat(String.Format("{0:0} M posts", value / 1000000000 * 100), 2) :
                              value >= 1000000 ? ConvertFormat(String.Format("{0:0} K posts", value / 1000000 * 100), 2) :
                              ConvertFormat(String.Format("{0:0} posts", value / 1000 * 100), 2);

                PART_Posts.Text = text;
            }
        }

        private string ConvertFormat(string value, int offset)
        {
            string mimic = value.Substring(value.Length - 2, 2);

            string src = value.Remove(value.Length - 2);
            if
            (
                mimic.IndexOf(',') != -1
                ||
                mimic.IndexOf('.') != -1
            )
                mimic = mimic.Substring(1, mimic.Length - 1);

            int result;
            if (mimic.Length > 1)
                if (int.TryParse(mimic, out result))
                    mimic = (result / offset).ToString();

            return String.Format("{0}.{1}", src, mimic);
        }

        /// <summary>
        /// Forwards the inner Button's click to Click subscribers, with this TagBox as the sender.
        /// </summary>
        private void OnClick(object sender, RoutedEventArgs e)
        {
            if (clickEventHandler != null)
                clickEventHandler(this, e);
        }
    }
}
