/*
 * Shows an intro QR code. The bitmap is built on a thread-pool thread and handed to the UI thread
 * through the Dispatcher. The last URI is cached so that repeated calls do nothing until
 * ClearQRImg resets it.
 */
using IxdaLia.UICommon;
using IxdaLia.UICommon.QRCodeModule;
using IxdaLia.UICommon.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Threading;

namespace IxdaLia.Modules.Intro
{
    public partial class IntroQRCodeView : UserControl
    {
        private string lastSetQRImgUri;
        public IntroQRCodeView() {
            InitializeComponent();
        }

        public string Title
        {
            set
            {
                this.title.Text = value;
            }
        }

        /// <summary>
        /// imgUri must not be null, since Equals is called on it.
        /// </summary>
        public void SetQRImg(string imgUri) {
            if (imgUri.Equals(this.lastSetQRImgUri)) {
                return;
            }

            ThreadPool.QueueUserWorkItem(o =>
            {
                // The second LoadQRImage argument is always true here, unlike ConnectQRCodeView,
                // where callers choose it.
                BitmapImage bitmapImage = QRImage.LoadQRImage(imgUri, true).BitmapToBitmapImage();

                this.Dispatcher.BeginInvoke(new Action(delegate
                {
                    this.aoaQRImg.ImageSource = bitmapImage;
                }), null);

                this.lastSetQRImgUri = imgUri;
            });
        }

        public void ClearQRImg() {
            // Resetting the cache first means a later SetQRImg with the same URI rebuilds the
            // image.
            this.lastSetQRImgUri = null;
            ThreadPool.QueueUserWorkItem(o =>
            {
                this.Dispatcher.BeginInvoke(new Action(delegate
                {
                    this.aoaQRImg.ImageSource = null;
                }), null);
            });
        }
    }
}
