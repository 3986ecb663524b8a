/*
 * A clickable tag element that shows a hashtag with a leading "#" and a post count in a shortened
 * form such as "1.23 K posts", and passes its inner click on as its own Click event. Count's
 * setter formats the number, and its getter parses that text back, so a round trip keeps at most
 * two decimals of the unit.
 */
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
            // Drops the first character, the "#" added by the setter; on empty text Substring
            // throws.
            get { return PART_Tag.Text.Substring(1, PART_Tag.Text.Length - 1); }
            set { PART_Tag.Text = "#" + value; }
        }
        public double Count
        {
            get
            {
                double size;
                // Text with K, M or B is a scaled count: the number before the first space is
                // multiplied out, so "1.25 K posts" gives 1250. Unlike the plain case below,
                // double.Parse throws if that number does not parse.
                if (PART_Posts.Text.IndexOf('K') != -1 || PART_Posts.Text.IndexOf('M') != -1 || PART_Posts.Text.IndexOf('B') != -1)
                {
                    Regex re = new Regex("(.*?) ");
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
                    // A plain count is parsed with the invariant culture, as the setter writes it.
                    // If parsing fails, the count is 0.
                    double.TryParse(r.Match(PART_Posts.Text).Value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out size);
                }
                else
                    size = 0;

                return size;
            }
            set
            {
                // Uses the largest unit the value reaches; for example, 1234567 gives 1234567 *
                // 100 / 1000000 = 123.4567, floored to 123, then 1.23, so the text is "1.23 M
                // posts".
                string text = value >= 1000000000 ? ConvertFormat(value, 1000000000) + " B posts" :
                              value >= 1000000 ? ConvertFormat(value, 1000000) + " M posts" :
                              value >= 1000 ? ConvertFormat(value, 1000) + " K posts" :
                              ConvertFormat(value, 1) + " posts";

                PART_Posts.Text = text;
            }
        }

        /// <summary>
        /// The count in units, cut to at most two decimals, with a point under every locale.
        /// </summary>
        private string ConvertFormat(double value, double unit)
        {
            return (Math.Floor(value * 100 / unit) / 100).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Raises Click with this control as sender, so handlers can read Id and Hashtag from it.
        /// </summary>
        private void OnClick(object sender, RoutedEventArgs e)
        {
            if (clickEventHandler != null)
                clickEventHandler(this, e);
        }
    }
}
