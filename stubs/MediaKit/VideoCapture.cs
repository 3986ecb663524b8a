// Stand-in for the webcam library's video output: see CaptureElement.
using System.Windows.Controls;

namespace MediaKit.DirectShow.Controls
{
    /// <summary>
    /// The output of a capture device: its frames appear in Image.
    /// </summary>
    public class VideoCapture
    {
        public VideoCapture(int device, double width, double height)
        {
            Image = new Image { Width = width, Height = height };
        }

        public Image Image { get; }

        /// <summary>
        /// The time of the current frame.
        /// </summary>
        public long ReferenceTime { get; set; }

        /// <summary>
        /// Takes the output's image off the element that shows it.
        /// </summary>
        public void UnbindCaptureElement(CaptureElement element)
        {
            if (element.Content == Image)
                element.Content = null;
        }
    }
}
