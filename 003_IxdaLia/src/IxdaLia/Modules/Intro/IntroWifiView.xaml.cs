/*
 * User control behind the Wi-Fi intro screen. It tracks Wi-Fi availability and the network name,
 * raising change notifications for bindings, and shows up to seven phone views at preset
 * positions. NetWorkStateChanged asks the QR scan manager to refresh its server. The manager's
 * callbacks, registered in the constructor, pass through the UI dispatcher to show, invalidate or
 * hide the QR popup. Phone notifications add or remove phone views by UUID, and margins freed by
 * removed phones return to a pool that GenerateRandomMargin draws from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using DataContract;
using IxdaLia.DataContract;
using IxdaLia.UICommon.Message;
using IxdaLia.UICommon.UserServer.Model;
using IxdaLia.WifiScan;
using IxdaLia.WlanNetInterop;

namespace IxdaLia.Modules.Intro
{
    /// <summary>
    /// Interaction logic for IntroWifiView.xaml
    /// </summary>
    public partial class IntroWifiView : UserControl, INotifyPropertyChanged
    {
        private bool _isWifiAvailable;

        public bool IsWifiAvailable
        {
            get { return _isWifiAvailable; }
            set
            {
                _isWifiAvailable = value;
                RaiseChange("IsWifiAvailable");
            }
        }

        private string _wifiName;

        public string WifiName
        {
            get { return _wifiName; }
            set
            {
                _wifiName = value;
                // A null or whitespace name is replaced by the localized NoAvailableNetworkText,
                // so the getter returns that text rather than the value that was assigned.
                if (string.IsNullOrWhiteSpace(value))
                {
                    _wifiName = Application.Current.Resources["NoAvailableNetworkText"] as string;
                }
                RaiseChange("WifiName");
            }
        }

        /// <summary>
        /// Pool of free placement margins. GenerateRandomMargin refills it with seven presets when
        /// it is empty and drains it, and removing a phone returns that phone's margin.
        /// </summary>
        private List<Thickness> sameMarginForWifiPhoneList = new List<Thickness>();
        public const int WifiPhonesMaxNumber = 7;

        public IntroWifiView()
        {

            InitializeComponent();
            checkSolutionLink.NavigateUri = new Uri("http://www.sync-helper.example/solution-2/");
            usbCheckHereLink.NavigateUri = new Uri("http://www.sync-helper.example/faq/");
            qrScanCodeView.Title = "";
            qrScanCodeView.ClearQRImg();
            qrScanCodeView.QRRectClick += qrView_QRRectClick;
            // 监听后台服务端状态
            QRScanManager.GetInstance().RegisterServerStarted(ServerStartedDelegate);
            // Each of these callbacks runs its UI work through Dispatcher.Invoke, so the manager
            // may call them from any thread.
            QRScanManager.GetInstance().RegisterClientSideOnFailed(ClientSideOnFailedDelegate);
            QRScanManager.GetInstance().RegisterClientSideConnecting(ClientSideOnConnectingDelegate);
            // Only zh-CN lays the tip panel out horizontally; other cultures keep the XAML
            // orientation.
            if (System.Globalization.CultureInfo.CurrentCulture.Name == "zh-CN") //根据语言调整文案的排版
            {
                this.StackPanelTip.Orientation = System.Windows.Controls.Orientation.Horizontal;
            }

        }

        /// <summary>
        /// Repeated reports are ignored. Going offline while already unavailable only resets the
        /// name to the fallback text, and the same network while available changes nothing:
        /// NetWorkStateChanged(true, "A") called twice refreshes the server once.
        /// </summary>
        public void NetWorkStateChanged(bool isWifi, string wifiName)
        {
            if (!isWifi)
            {
                if (!IsWifiAvailable)
                {
                    WifiName = null;
                    return;
                }
                IsWifiAvailable = isWifi;
            }
            else
            {
                if (WifiName == wifiName && IsWifiAvailable) return;
                IsWifiAvailable = isWifi;
                WifiName = wifiName;
            }
            // 前端调整
            QRScanManager.GetInstance().RefreshServer();
            
        }

        /// <summary>
        /// The dictionary must hold "uuid" and "notification", plus "deviceName" and "deviceType"
        /// for NotifyPhoneLogin, or the indexer throws. A login adds a view unless the grid is full
        /// or the UUID is already shown. Any other notification removes the view with that UUID.
        /// </summary>
        public void DisplayWifiDeviceWithNotification(Dictionary<string, string> notification, Action<string> connectingWifiDeviceUUIDEvent = null)
        {
            var uuid = notification["uuid"];
            if (notification["notification"] == "NotifyPhoneLogin")
            {
                // While the grid is full, the message is shown only if no open window already
                // displays it.
                if (phoneListGrid.Children.Count >= WifiPhonesMaxNumber)
                {
                    string msg = Application.Current.Resources["uiWifiOnlyOnePhoneMsg"] as string;
                    if (!MsgBox.IsExistedCurrentMsg(msg, Application.Current.Windows))
                    {
                        MsgBox.ShowMsg(msg);
                    }
                    return;
                }
                foreach (IntroWifiPhoneView child in phoneListGrid.Children)
                {
                    if (child.UUID.Equals(uuid)) return;
                }
                var wifiPhone = new IntroWifiPhoneView(notification["deviceName"], uuid,
                    notification["deviceType"], connectingWifiDeviceUUIDEvent)
                { Margin = GenerateRandomMargin() };
                phoneListGrid.Children.Add(wifiPhone);
                return;
            }

            for (int i = 0; i < phoneListGrid.Children.Count; i++)
            {
                var wifiPhoneView = phoneListGrid.Children[i] as IntroWifiPhoneView;
                if (wifiPhoneView != null && wifiPhoneView.UUID == uuid)
                {
                    // Returning the margin lets the next login reuse this position; Contains keeps
                    // duplicates out of the pool.
                    if (!sameMarginForWifiPhoneList.Contains(wifiPhoneView.Margin))
                    {
                        sameMarginForWifiPhoneList.Add(wifiPhoneView.Margin);
                    }
                    phoneListGrid.Children.RemoveAt(i);
                    return;
                }
            }

        }

        /// <summary>
        /// Unchecks every phone button and closes the QR scan popup, leaving qrCodePopup as it is.
        /// </summary>
        public void ClearPopupInfo()
        {
            for (int i = 0; i < phoneListGrid.Children.Count; i++)
            {
                var wifiPhoneView = phoneListGrid.Children[i] as IntroWifiPhoneView;
                wifiPhoneView.PhoneButtonIsChecked(false);
            }
            this.qrScanCodePopup.IsOpen = false;
        }


        /// <summary>
        /// Removes and returns a margin picked at a random index, so shown phones do not share a
        /// position while the pool lasts. An empty pool is first refilled with seven presets
        /// arranged symmetrically, with right offsets running from 740 down to -740.
        /// </summary>
        private Thickness GenerateRandomMargin()
        {
            if (sameMarginForWifiPhoneList.Count <= 0)
            {
                sameMarginForWifiPhoneList.AddRange(new List<Thickness>
                {
                    new Thickness(0, 0, 400+340, -50),
                    new Thickness(0, 0, 400+110, 152),
                    new Thickness(0, 0, 400-120, 370),
                    new Thickness(0, 0, 0, 370),
                    new Thickness(0, 0, -400+120, 370),
                    new Thickness(0, 0, -400-110, 152),
                    new Thickness(0, 0, -400-340, -50)
                });
            }
            int index = new Random().Next(0, sameMarginForWifiPhoneList.Count - 1);
            var result = sameMarginForWifiPhoneList[index];
            sameMarginForWifiPhoneList.RemoveAt(index);
            return result;
        }

        private void checkHereLink_Click(object sender, RoutedEventArgs e)
        {
            this.qrCodePopup.IsOpen = true;
        }

        // PC-手机扫码
        private void checkSolutionLink_Click(object sender, RoutedEventArgs e)
        {
            Report.Message(ReportEvent.GetShakerAndroidClicked, ReportAppInstance.IxdaLia, 1);
            QRScanManager.GetInstance().ManualTiggerServerRefresh();
            e.Handled = true;
        }

        /// <summary>
        /// The info string is passed to SetQRImg before the popup opens.
        /// </summary>
        private void ServerStartedDelegate(string info)
        {
            // 回到主线程
            this.Dispatcher.Invoke(delegate
            {
                qrScanCodeView.Title = "";
                // 显示二维码
                qrScanCodeView.SetQRImg(info, false);
                qrScanCodePopup.IsOpen = true;
            });
        }

        /// <summary>
        /// "PC-Success" closes the popup and shows the localized message. Any other value sets the
        /// no-network title and an invalid QR image and closes the popup.
        /// </summary>
        private void ClientSideOnFailedDelegate(string info)
        {
            // failed
            if (info == "PC-Success")
            {
                this.Dispatcher.Invoke(delegate
                {
                    qrScanCodePopup.IsOpen = false;
                    MsgBox.ShowMsg(Application.Current.Resources["uiWifiOnlyOnePhoneMsgTitle"] as string);
                });
            }
            else
            {
                // 没有wifi的情况，重新刷新不出现二维码
                this.Dispatcher.Invoke(delegate
                {
                    qrScanCodeView.Title = Application.Current.Resources["uiNoAvailableNetworkText"] as string;
                    qrScanCodeView.SetInvalidQRImg();
                    qrScanCodePopup.IsOpen = false;
                });

            }
        }

        private void ClientSideOnConnectingDelegate(string info)
        {
            // 回到主线程
            this.Dispatcher.Invoke(delegate
            {
                // Reopens the QR popup if a client starts connecting while it is closed; info is
                // unused.
                if (!qrScanCodePopup.IsOpen)
                {
                    qrScanCodePopup.IsOpen = true;
                }
            });
        }


        void qrView_QRRectClick(object sender, EventArgs e)
        {
            QRScanManager.GetInstance().ManualTiggerServerRefresh();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local so that unsubscribing between the null check and the
        /// call cannot make the call fail.
        /// </summary>
        public void RaiseChange(string PropertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(PropertyName));
        }

        private void usbCheckHereLink_Click(object sender, RoutedEventArgs e)
        {
            Report.Message(ReportEvent.GetShakerAndroidClicked, ReportAppInstance.IxdaLia, 1);
            // Opens the link's NavigateUri with the system's default handler via Process.Start.
            Hyperlink hyperlink = (Hyperlink)e.OriginalSource;
            Process.Start(new ProcessStartInfo(hyperlink.NavigateUri.ToString()));
            e.Handled = true;
        }


    }
}
