/*
 * Shows the error and help screen for device connection failures. The constructor subscribes the
 * control to several messenger tokens. Each message reveals the matching controls, such as an auth
 * button, QR images, an upgrade button or a re-search button, and most handlers also hide the link
 * panel. No handler reads the bool payload or hides what it revealed, so repeated or mixed
 * messages leave every revealed control visible. The USB and not-configured paths fetch a QR image
 * on a thread pool thread and pass it to the UI thread through the Dispatcher.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.UICommon.Res;
using IxdaLia.UICommon.Utils;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace IxdaLia.SFException
{
    public partial class SFExceptionView : UserControl
    {
        public SFExceptionView()
        {
            this.InitializeComponent();
            //使界面始终在最顶端，不管有没有alertview
            Panel.SetZIndex(this, 100);
            // Each registration uses this control as recipient and listens for bool messages under
            // its token. The handler is chosen by token, not by the bool value.
            Messenger.Default.Register<bool>(this, MessengerTokens.AUTH_FAIL_CHANGE, ShowAuthFail);
            Messenger.Default.Register<bool>(this, MessengerTokens.AOA_CHANGE, ShowUSBFail);
            Messenger.Default.Register<bool>(this, MessengerTokens.WIFI_CHANGE, showWifiFail);
            Messenger.Default.Register<bool>(this, MessengerTokens.DEVICE_FOUND_BUT_NOT_CONFIGUREED, ShowAoa);
            Messenger.Default.Register<bool>(this, MessengerTokens.FINDMYPC_OFFLINE_CHANGE, showFindMyPCOffline);
            Messenger.Default.Register<bool>(this, MessengerTokens.UNKNOWN_ERROR, ShowUnknownError);
            Messenger.Default.Register<bool>(this, MessengerTokens.SEARCH_FAIL, UnKownError);
            // HyperlinkDetail later opens whatever NavigateUri holds, so this assignment sets
            // where that link leads.
            checkSolutionLink.NavigateUri = new Uri("https://support.example/check_solution_link");


        }

        private void showWifiFail(bool c)
        {
            linkStackPanel.Visibility = Visibility.Collapsed;
        }

        private void ShowAuthFail(bool c)
        {
            authButton.Visibility = Visibility.Visible;
            linkStackPanel.Visibility = Visibility.Collapsed;
        }

        private void ShowUSBFail(bool c)
        {
            qrcodeImage.Visibility = Visibility.Visible;
            linkStackPanel.Visibility = Visibility.Collapsed;
            try
            {
                // A non-null Source means an earlier load finished, so no download happens. Until
                // the first load completes, another message queues another download.
                if (qccodeImageADB.Source != null) return;
                ThreadPool.QueueUserWorkItem((s) =>
                {
                    try
                    {
                        // This runs off the UI thread, so the image must not be assigned here. A
                        // failure is swallowed and Source stays null, so the next message tries
                        // again.
                        var bitmapImage = UICommon.QRCodeModule.QRImage.LoadQRImage("http://flashtool.hicloud.com/public/adb.jpg", true).BitmapToBitmapImage();
                        // WPF elements may be touched only on their owning thread, so the
                        // assignment is posted to the Dispatcher.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            qccodeImageADB.Source = bitmapImage;
                        }));
                    }
                    catch (Exception)
                    {

                    }
                });

            }
            catch (Exception)
            {
                //Ignore
            }
        }


        private void ShowAoa(bool obj)
        {
            qrcodeImageAOA.Visibility = Visibility.Visible;
            linkStackPanel.Visibility = Visibility.Collapsed;
            try
            {
                // This follows the same pattern as ShowUSBFail, except it fills aoaQRImg. Errors
                // from queuing the work are rethrown to the messenger caller.
                if (aoaQRImg.Source != null) return;
                ThreadPool.QueueUserWorkItem((s) =>
                {
                    try
                    {
                        var bitmapImage = UICommon.QRCodeModule.QRImage.LoadQRImage("http://flashtool.hicloud.com/public/adb.jpg", true).BitmapToBitmapImage();
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            aoaQRImg.Source = bitmapImage;
                        }));
                    }
                    catch { }
                });
            }
            catch
            {
                throw;
            }
        }

        private void showFindMyPCOffline(bool c)
        {
            btnUpgrade.Visibility = Visibility.Visible;
            linkStackPanel.Visibility = Visibility.Collapsed;
        }

        private void ShowUnknownError(bool obj)
        {
            reSearchButton.Visibility = Visibility.Visible;
            // This also reveals the AOA QR image, hides the link panel and starts the image load
            // if it is still empty.
            ShowAoa(obj);
        }

        public void UnKownError(bool obj)
        {
            // Unlike ShowUnknownError, this leaves the link panel and QR images as they are.
            reSearchButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 无法连接手机，详情
        /// </summary>
        private void HyperlinkDetail(object sender, RoutedEventArgs e)
        {
            var link = e.OriginalSource as Hyperlink;
            // The cast assumes the event came from a Hyperlink with a NavigateUri. The URI string
            // is passed to the system's default handler.
            Process.Start(new ProcessStartInfo(link.NavigateUri.ToString()));
            // Marking the event handled stops it from bubbling to parent elements.
            e.Handled = true;
        }


    }
}
