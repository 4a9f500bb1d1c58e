/*
 * Displays one Wi-Fi phone as a toggle button, labelled with its name and checked from the start.
 * It keeps the phone's UUID, and a click passes that UUID to the optional callback supplied by the
 * owner. The owner can change the checked state later through PhoneButtonIsChecked.
 */
using System.Windows;
using System.Windows.Controls;
using IxdaLia.Properties;

namespace IxdaLia.Modules.Intro
{
	public partial class IntroWifiPhoneView : UserControl
	{
		private readonly string uuid;
		public string UUID => this.uuid;
		private readonly System.Action<string> connectingWifiDeviceUUIDEvent;

		public IntroWifiPhoneView(string name, string uuid, string isValvodexDevice, System.Action<string> connectingWifiDeviceUUIDEvent = null)
		{
			this.InitializeComponent();
			this.VerticalAlignment = VerticalAlignment.Center;
			this.HorizontalAlignment = HorizontalAlignment.Center;
			this.uuid = uuid;
			this.phoneName.Text = name;
			this.phoneButton.IsChecked = true;
			this.connectingWifiDeviceUUIDEvent = connectingWifiDeviceUUIDEvent;
			// Any value other than exactly "T1", including null, switches the button to the
			// alternative style.
			if (isValvodexDevice != "T1" )
			{
				this.phoneButton.Style = this.FindResource("OtherPlatformWifiPhoneButtonStyle") as Style;
			}
		}

		public void PhoneButtonIsChecked(bool isChecked)
		{
			this.phoneButton.IsChecked = isChecked;
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			// Nothing happens on click when no callback was passed to the constructor.
			connectingWifiDeviceUUIDEvent?.Invoke(this.UUID);
		}
	}
}
