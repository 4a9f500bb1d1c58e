/*
 * Lists the recorded devices with their trust flag and lets the user forget a device or change its
 * trust. Each action writes through CommunicationDataHelper and then rebuilds the whole list from
 * the stored records, replacing ItemsSource rather than editing rows. DeviceInfo is the row type;
 * changes to its Name and IsTrusted notify the bindings.
 */
using IxdaLia.Communicator.Common;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.SettingView
{
    /// <summary>
    /// Interaction logic for DeviceManager.xaml
    /// </summary>
    public partial class DeviceManager : UserControl
    {
        public DeviceManager()
        {
            InitializeComponent();
            this.devicesListView.ItemsSource = GetDeviceInfos();
        }

        /// <summary>
        /// Builds a new list on each call from the values of the recorded key-value pairs; the keys
        /// are not used. Rows appear in the records' enumeration order.
        /// </summary>
        private List<DeviceInfo> GetDeviceInfos()
        {
            var deviceRecords = CommunicationDataHelper.GetRecordedDevices();
            List<DeviceInfo> devices = new List<DeviceInfo>();
            foreach (var item in deviceRecords)
            {
                DeviceInfo info = new DeviceInfo();
                info.Name = item.Value.DevName;
                info.IsTrusted = item.Value.IsTrusted;
                info.UUID = item.Value.DevUUID;
                devices.Add(info);
            }
            return devices;
        }

        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            // The clicked control's DataContext is its row; a click from any other context is
            // ignored.
            if (((FrameworkElement)sender).DataContext is DeviceInfo)
            {
                var info = (((FrameworkElement)sender).DataContext as DeviceInfo);
                // A row without a UUID cannot be forgotten, so no prompt is shown for it.
                if (info != null && info.UUID != null)
                {
                    var message = string.Format(Application.Current.Resources["Do you want to forget  this trust record?"] as string, info.Name);
                    var caption = string.Format(Application.Current.Resources["Forget phone"] as string, info.Name);
                    var buttonOkContent = Application.Current.Resources["Forget Device"] as string;
                    var buttonCancelContent = Application.Current.Resources["Cancel"] as string;

                    // The button labels are passed in order: confirm, then cancel. Only OK removes
                    // the record and reloads the list.
                    var result = UICommon.SFMessageBoxEx.Show(Window.GetWindow(this), message, caption, MessageBoxButton.OKCancel, new List<string>() { buttonOkContent, buttonCancelContent }, MessageBoxImage.None, WindowStartupLocation.CenterOwner);

                    if (result == MessageBoxResult.OK)
                    {
                        CommunicationDataHelper.RemoveTrustedRecord(info.UUID);
                        this.devicesListView.ItemsSource = GetDeviceInfos();
                    }
                }
            }
        }

        private void TrustCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is DeviceInfo)
            {
                var info = (((FrameworkElement)sender).DataContext as DeviceInfo);
                // Checking the box always stores true for that UUID.
                CommunicationDataHelper.UpdateTrustedRecord(info.UUID, true);
                this.devicesListView.ItemsSource = GetDeviceInfos();
            }
        }

        private void TrustCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (((FrameworkElement)sender).DataContext is DeviceInfo)
            {
                var info = (((FrameworkElement)sender).DataContext as DeviceInfo);
                // Stores the row's current IsTrusted value rather than a constant false.
                CommunicationDataHelper.UpdateTrustedRecord(info.UUID, info.IsTrusted);
                this.devicesListView.ItemsSource = GetDeviceInfos();
            }
        }
    }

    /// <summary>
    /// Row model bound by the device list. UUID has no change notification; the handlers only read
    /// it to identify the record.
    /// </summary>
    public class DeviceInfo : System.ComponentModel.INotifyPropertyChanged
    {
        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }
        public string UUID { get; set; }

        private bool isTrusted;

        public bool IsTrusted
        {
            get { return isTrusted; }
            set
            {
                isTrusted = value;
                NotifyPropertyChanged("IsTrusted");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged only when a handler is attached.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
