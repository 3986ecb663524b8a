namespace Program.Controls
{
    using MediaKit.MediaFoundation.Video.Enumerations;
    using MediaKit.DirectShow.Controls;

    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Effects;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Upload.xaml 的交互逻辑
    /// </summary>
    public partial class Upload
    {
        /// <summary>
        /// 发送事件句柄类型
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="Caption">图片描述</param>
        /// <param name="image">BitmapSource类型图片</param>
        public delegate void SendHandler(Upload sender, string Caption, BitmapSource image);

        /// <summary>
        /// 创建一个发送事件句柄
        /// </summary>
        private SendHandler _Send;

        /// <summary>
        /// 发送事件
        /// </summary>
        public event SendHandler Send
        {
            // Custom accessors route subscriptions into the private delegate so that OnNext and
            // OnSend can invoke it directly and skip it when nobody subscribed.
            add => this._Send += value;
            remove => this._Send -= value;
        }

        /// <summary>
        /// 初始化组件
        /// </summary>
        public Upload() => this.InitializeComponent();

        /// <summary>
        /// 启动相机
        /// </summary>
        public void Start()
        {
            // 检查摄像头是否支持并显示
            if (this.Webcam.Capture.HasValue && this.Webcam.VideoOut == null)
            {
                // The output is created once, sized to the capture element, and only while
                // VideoOut is null, so repeated Start calls reuse the same output and binding.
                var d = this.Webcam.Size;

                // 添加一个输出纹理
                this.Webcam.VideoOut = new VideoCapture(0, d.Width, d.Height);

                // 绑定图像源
                BindingOperations.SetBinding(this.Webcam.VideoOut.Image, Image.SourceProperty, new Binding("Source")
                {
                    Source = this.PART_Default
                });
            }

            // 检查相机正确才渲染
            if (this.Webcam.RenderProgress == RenderProgress.None)
            {
                // Starting only from None keeps a running or half-rendered capture from being
                // started twice.
                this.Webcam.Start();
            }
        }

        /// <summary>
        /// 停止相机
        /// </summary>
        public void Stop()
        {
            // 检查相机如果在运行则停止
            if (this.Webcam.RenderProgress == RenderProgress.Running)
            {
                // Stopping is limited to the Running state so calls made before Start or after
                // Reset do nothing.
                this.Webcam.Stop();
            }
        }

        /// <summary>
        /// 重置操作
        /// </summary>
        public void Reset()
        {
            // 选择框状态
            this.WebcamSelector.IsSelected = true;

            // 图像源
            this.PART_Default.Source = new BitmapImage();

            // 清理内存
            if (this.Webcam.VideoOut != null && this.Webcam.RenderProgress == RenderProgress.Running)
            {
                // Order matters: capture stops before the frame source is cleared and unbound, so
                // no frame is written into the output while it is torn down. This branch runs only
                // while capture is running.
                this.Webcam.Stop();

                this.Webcam.VideoOut.Image.Source = null;
                this.Webcam.VideoOut.UnbindCaptureElement(this.Webcam);
            }
        }

        /// <summary>
        /// 返回
        /// </summary>
        public void Back()
        {
            // 启用打开按钮
            this.PART_Load.IsEnabled = true;

            // 默认选项卡
            this.WebcamSelector.IsSelected = true;
            this.Webcam.Visibility = Visibility.Visible;
            // Without a camera Start creates no output, and there is no frame time to reset.
            if (this.Webcam.VideoOut != null)
                this.Webcam.VideoOut.ReferenceTime = 0;

            // 删除
            this.PART_Default.Source = new BitmapImage();
        }

        /// <summary>
        /// 成功响应
        /// </summary>
        /// <param name="value">消息内容</param>
        public void Success(string value)
        {
            // Dispatcher.Invoke lets this be called from the thread that finishes the send; it
            // blocks that thread until the UI has updated.
            this.Dispatcher.Invoke(new System.Action(() =>
            {
                // 启用关闭按钮
                this.PART_Next.IsEnabled = true;

                // 切换到选项卡
                this.NotifySelector.IsSelected = true;

                // 设置消息
                this.PART_Notify.Text = value;
            }));
        }

        /// <summary>
        /// 鼠标进入时
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标事件</param>
        private void OnOverlayEnter(object sender, MouseEventArgs e) => this.Webcam.Effect = new BlurEffect();

        /// <summary>
        /// 鼠标离开时
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">鼠标事件</param>
        private void OnOverlayLeave(object sender, MouseEventArgs e) => this.Webcam.Effect = null;

        /// <summary>
        /// 加载图片按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            // The chosen picture becomes the photo as a capture does, and the wizard moves on to
            // the viewer; a cancelled dialog changes nothing.
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "Images|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.png;*.gif" };

            if (dialog.ShowDialog() == true)
            {
                var source = BitmapFrame.Create(new System.Uri(dialog.FileName), BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                this.PART_Load.IsEnabled = false;
                this.PART_Default.Source = source;
                this.ImageViewer.Source = source;
                this.Preview();
                this.ViewerSelector.IsSelected = true;
            }
        }

        /// <summary>
        /// 截图按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnScreenshot(object sender, RoutedEventArgs e)
        {
            // 将图像源设置为绑定
            var source = this.Webcam.VideoOut.Image.Source;

            // 禁用打开按钮
            this.PART_Load.IsEnabled = false;

            // 将参数传递给默认图像
            this.PART_Default.Source = (BitmapSource)source;

            // 设置到视图图像
            this.ImageViewer.Source = (BitmapSource)source;

            // 滤镜预览
            this.Preview();

            // 切换到选项卡
            this.ViewerSelector.IsSelected = true;
        }

        /// <summary>
        /// 上一步按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBack(object sender, RoutedEventArgs e)
        {
            // Steps are resolved from whichever tab is selected; on the first and notify tabs this
            // does nothing.
            if (this.ViewerSelector.IsSelected)
            {
                this.WebcamSelector.IsSelected = true;
            }
            else if (this.DescriptionSelector.IsSelected)
            {
                this.ViewerSelector.IsSelected = true;
            }
            else if (this.EmptySelector.IsSelected)
            {
                this.ViewerSelector.IsSelected = true;
            }
        }

        /// <summary>
        /// 图片滤镜
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFilter(object sender, RoutedEventArgs e)
        {
            if (this.ViewerSelector.IsSelected)
            {
                // The button's filter is applied to the original photo, which the default filter's
                // image keeps; the viewer shows the result, which is what Send sends.
                this.ImageViewer.Source = Filter(sender, (BitmapSource)this.PART_Default.Source);
            }
        }

        /// <summary>
        /// 滤镜预览: each filter button's image shows the photo, made small, through its filter.
        /// </summary>
        private void Preview()
        {
            var photo = (BitmapSource)this.PART_Default.Source;
            var thumbnail = new TransformedBitmap(photo, new ScaleTransform(80.0 / photo.PixelWidth, 80.0 / photo.PixelWidth));
            foreach (var (button, image) in new[] { (this.PART_RotateFilter, this.PART_Rotate), (this.PART_GrayscaleFilter, this.PART_Grayscale), (this.PART_SepiaFilter, this.PART_Sepia),
                                                    (this.PART_DarkerFilter, this.PART_Darker), (this.PART_NegativeFilter, this.PART_Negative), (this.PART_BrightnessFilter, this.PART_Brightness) })
            {
                image.Source = Filter(button, thumbnail);
            }
        }

        /// <summary>
        /// The photo through the filter of the button: the default filter gives it back as it is.
        /// </summary>
        private BitmapSource Filter(object button, BitmapSource photo)
        {
            if (button == this.PART_RotateFilter)
                return new TransformedBitmap(photo, new RotateTransform(90));
            if (button == this.PART_GrayscaleFilter)
                return new FormatConvertedBitmap(photo, PixelFormats.Gray8, null, 0);
            if (button == this.PART_DefaultFilter)
                return photo;

            // The other filters change each pixel's blue, green and red.
            var bgr = new FormatConvertedBitmap(photo, PixelFormats.Bgr32, null, 0);
            int stride = bgr.PixelWidth * 4;
            var pixels = new byte[stride * bgr.PixelHeight];
            bgr.CopyPixels(pixels, stride, 0);
            for (int i = 0; i < pixels.Length; i += 4)
            {
                double b = pixels[i], g = pixels[i + 1], r = pixels[i + 2];
                var color = button == this.PART_SepiaFilter ? new[] { 0.272 * r + 0.534 * g + 0.131 * b, 0.349 * r + 0.686 * g + 0.168 * b, 0.393 * r + 0.769 * g + 0.189 * b }
                          : button == this.PART_DarkerFilter ? new[] { b * 0.6, g * 0.6, r * 0.6 }
                          : button == this.PART_NegativeFilter ? new[] { 255 - b, 255 - g, 255 - r }
                          : new[] { b + 48, g + 48, r + 48 };
                for (int c = 0; c < 3; c++)
                    pixels[i + c] = (byte)Math.Min(255, color[c]);
            }
            return BitmapSource.Create(bgr.PixelWidth, bgr.PixelHeight, bgr.DpiX, bgr.DpiY, PixelFormats.Bgr32, null, pixels, stride);
        }

        /// <summary>
        /// 下一步按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNext(object sender, RoutedEventArgs e)
        {
            // viewer
            if (this.ViewerSelector.IsSelected)
            {
                // 设置选项卡
                this.DescriptionSelector.IsSelected = true;
            }

            // title
            else if (this.DescriptionSelector.IsSelected)
            {
                // 禁用操作禁止报错
                this.PART_Next.IsEnabled = false;

                // 切换到选项卡
                this.NotifySelector.IsSelected = true;

                // 直接执行发送
                this._Send?.Invoke(this, this.PART_Description.Text, (BitmapSource)this.ImageViewer.Source);
            }

            // empty
            else if (this.EmptySelector.IsSelected)
            {
                // The empty tab has no content of its own and just returns to the first step.
                this.WebcamSelector.IsSelected = true;
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClose(object sender, RoutedEventArgs e) => this.Visibility = Visibility.Collapsed;

        /// <summary>
        /// 发送按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSend(object sender, RoutedEventArgs e)
        {
            // 禁用下一步按钮
            this.PART_Next.IsEnabled = false;

            // 切换到选项卡
            this.NotifySelector.IsSelected = true;

            // 直接执行发送
            this._Send?.Invoke(this, this.PART_Description.Text, (BitmapSource)this.ImageViewer.Source);
        }

        /// <summary>
        /// 消息关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnNotifyClose(object sender, RoutedEventArgs e) => this.Visibility = Visibility.Collapsed;
    }
}
