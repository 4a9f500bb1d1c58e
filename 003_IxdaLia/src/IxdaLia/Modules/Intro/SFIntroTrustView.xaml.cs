/*
 * Shows a phone's name and, when cancel is clicked, hands the same phone info object back to the
 * optional callback given by the owner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.Modules.Intro
{
	/// <summary>
	/// Interaction logic for SFIntroTrustView.xaml
	/// </summary>
	public partial class SFIntroTrustView : UserControl
	{
		private Action<SFRemoteClientBaseInfo> cancelTrustWithPC;
		private SFRemoteClientBaseInfo phoneInfo;

		public SFIntroTrustView(SFRemoteClientBaseInfo phoneInfo, Action<SFRemoteClientBaseInfo> cancelTrustWithPC = null)
		{
			this.InitializeComponent();
			this.cancelTrustWithPC = cancelTrustWithPC;
			this.phoneInfo = phoneInfo;
			// phoneInfo must not be null, because its DeviceName is read here.
			this.phoneName.Text = this.phoneInfo.DeviceName;
		}

		private void cancelBtn_Click(object sender, RoutedEventArgs e)
		{
			this.cancelTrustWithPC?.Invoke(phoneInfo);
		}
	}
}
