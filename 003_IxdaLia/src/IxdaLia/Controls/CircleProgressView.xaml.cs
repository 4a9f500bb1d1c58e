/*
 * Code-behind for a sync progress control: it fills a device-name label from a resource format
 * string and updates a progress bar. Its stop button switches automatic sync off on the shared
 * PhotoSyncClient instance and then cancels the sync that is running.
 */
namespace IxdaLia.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using IxdaLia.FileSync;
    using IxdaLia.SyncClient;

    public partial class CircleProgressView : UserControl
    {
        private const string DeviceNameFormatKey = "STRING_SYNC_DEVICE_NAME_FORMAT";

        public CircleProgressView()
        {
            InitializeComponent();
        }

        public void SetDeviceName(string name)
        {
            // The resource must be a format string with a {0} placeholder for the name. If the key
            // is missing, the lookup gives null and string.Format throws ArgumentNullException.
            deivceName.Text = string.Format(Application.Current.Resources[DeviceNameFormatKey] as string, name);
        }

        private void btnStopSync_Click(object sender, RoutedEventArgs e)
        {
            PhotoSyncClient.Instance.SetSyncSetting(new SyncSetting() { IsAutoSync = false });
            PhotoSyncClient.Instance.CancelSync();
        }

        public void UpdateProgress(int currentValue, int maxValue)
        {
            progressBar.Value = currentValue;
            progressBar.Maximum = maxValue;
        }
    }
}
