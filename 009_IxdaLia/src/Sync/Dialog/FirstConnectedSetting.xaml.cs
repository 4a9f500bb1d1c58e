/*
 * Dialog shown for one device, found by UUID. It fills its title and description from the device's
 * sync context. "Start sync" turns on auto sync and starts syncing. The dialog closes on either
 * button or when FileSyncProxy raises RemoveClientNotifiy.
 */
using IxdaLia.FileSync.Sync;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using System;
using System.Windows;
using System.Windows.Input;

namespace IxdaLia.Sync.Dialog
{
    /// <summary>
    /// Interaction logic for FirstConnectedSetting.xaml
    /// </summary>
    public partial class FirstConnectedSetting : Window
    {
        private string _deviceUUID = String.Empty;
        private FileSyncContext context;

        public FirstConnectedSetting(string deviceUUID)
        {
            InitializeComponent();
            _deviceUUID = deviceUUID;
            // The context can be null. The texts then stay as the XAML set them, and the start
            // button only closes the dialog.
            context = SyncController.Instance.GetSyncContextByDeviceUUID(_deviceUUID);
            if (context != null)
            {
                // The title uses a shortened device name from StringLenHepler, while the
                // description below uses the full name.
                string deviceName = StringLenHepler.Ins.GetCurrentTextDisplay(context.DeviceName, 300, 18);
                this.txtTitle.Text = String.Format(Application.Current.Resources["FirstConnectSyncSettingTitleFormat"] as string, deviceName);
                this.txtDescription.Text = String.Format(Application.Current.Resources["FirstConnectSyncSettingDiscriptionFormat"] as string, context.DeviceName);
            }
            // The event may be raised off the UI thread, so Close is run through the dispatcher.
            IxdaLia.Communicator.Sync.FileSyncProxy.RemoveClientNotifiy += (s, e) =>
                {
                    this.Dispatcher.Invoke(new Action(() =>
                        {
                            Close();
                        }));
                };
        }

        private void btnLater_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnStartSync_Click(object sender, RoutedEventArgs e)
        {
            Log.Message("First connected setting, start sync.");
            if (context != null)
            {
                context.LocalSetting.IsAutoSync = true;
                context.StartSync();
            }
            Close();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
    }
}
