// Stand-in for the webcam library, which cannot be had here: no device is opened, and Start shows
// a blank frame of the element's size.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MediaKit.MediaFoundation.Video.Enumerations;

namespace MediaKit.DirectShow.Controls
{
    /// <summary>
    /// Shows the frames of VideoOut.Image.
    /// </summary>
    public class CaptureElement : ContentControl
    {
        private VideoCapture videoOut;

        /// <summary>
        /// The capture device's number, or null without one; the stand-in has device 0.
        /// </summary>
        public int? Capture { get; set; } = 0;

        /// <summary>
        /// The size of the frames.
        /// </summary>
        public Size Size { get; set; } = new Size(640, 480);

        public RenderProgress RenderProgress { get; private set; } = RenderProgress.None;

        public VideoCapture VideoOut
        {
            get => videoOut;
            set
            {
                videoOut = value;
                Content = value?.Image;
            }
        }

        /// <summary>
        /// Puts a blank frame of Size into VideoOut.Image.
        /// </summary>
        public void Start()
        {
            if (videoOut != null)
            {
                int width = (int)Size.Width, height = (int)Size.Height;
                videoOut.Image.Source = BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgr32, null, new byte[width * height * 4], width * 4);
            }
            RenderProgress = RenderProgress.Running;
        }

        public void Stop() => RenderProgress = RenderProgress.None;
    }
}
