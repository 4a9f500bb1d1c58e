/*
 * Shows a connection QR code and a fixed placeholder image. SetQRImg builds the bitmap on a
 * thread-pool thread and assigns it on the UI thread through the Dispatcher. lastSetQRImgUri skips
 * rebuilding for a repeated URI, and ClearQRImg resets it so the next call rebuilds. A click on
 * the QR area is passed on through QRRectClick.
 */
using IxdaLia.Infrastructure;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Threading;
using System.Windows.Media.Imaging;
using IxdaLia.UICommon.Utils;
using IxdaLia.UICommon.QRCodeModule;

namespace IxdaLia.Modules.Intro
{
    public partial class ConnectQRCodeView : UserControl
    {

        private string lastSetQRImgUri;
        private BitmapImage invalidQRCode;

        public ConnectQRCodeView() {
            InitializeComponent();
            try {
                // Loaded once so SetInvalidQRImg can compare by reference; if loading throws, the
                // exception is swallowed and the field stays null.
                invalidQRCode = new BitmapImage(new Uri("pack://application:,,,/IxdaLia.UICommon;component/Image/Intro/Connect/OtherDevice/QRExpired.png"));
            } catch (Exception) {

            }
        }

        public string Title
        {
            set
            {
                this.title.Text = value;
            }
        }

        public event EventHandler QRRectClick;

        public void SetQRImg(string imgUri, bool drawQuiet) {
            // imgUri must not be null, since Equals is called on it.
            if (imgUri.Equals(this.lastSetQRImgUri)) {
                return;
            }

            ThreadPool.QueueUserWorkItem(o =>
            {
                BitmapImage bitmapImage = QRImage.LoadQRImage(imgUri, drawQuiet).BitmapToBitmapImage();

                this.Dispatcher.BeginInvoke(new Action(delegate
                {
                    // Fill stretches the generated code to the frame, while the placeholder uses
                    // None to keep its own size.
                    this.QRImg.Stretch = Stretch.Fill;
                    this.QRImg.ImageSource = bitmapImage;
                }));
                

                // The URI is recorded after the UI update is queued, on the worker thread.
                this.lastSetQRImgUri = imgUri;
            });
        }

        public void ClearQRImg() {
            this.lastSetQRImgUri = null;
            ThreadPool.QueueUserWorkItem(o =>
            {
                this.Dispatcher.BeginInvoke(new Action(delegate
                {
                    this.QRImg.ImageSource = null;
                }));

            });
        }

        public void SetInvalidQRImg() {
            // A reference comparison with the cached instance skips the work when the placeholder
            // is already showing.
            if (QRImg.ImageSource == invalidQRCode) {
                return;
            }

            ThreadPool.QueueUserWorkItem(o =>
            {
                this.Dispatcher.BeginInvoke(new Action(delegate
                {
                    QRImg.Stretch = Stretch.None;
                    QRImg.ImageSource = invalidQRCode;
                }));

            });
        }

        private void QRRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            if (QRRectClick != null) {
                QRRectClick(this, e);
            }
        }
    }
}
