using IxdaLia.Model;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.Modules.Intro
{
	/// <summary>
	/// PhoneHomeView.xaml 的交互逻辑
	/// </summary>
	public partial class PhoneHomeView : UserControl
	{
		public PhoneHomeView()
		{
			InitializeComponent ();
		}
		/// <summary>
		/// click inside storage, select the relative item
		/// </summary>
		private void storageClick(object sender, MouseButtonEventArgs e)
		{
			// The clicked element carries the storage entry as its DataContext; any other context
			// type is ignored rather than thrown on.
			var item = ((FrameworkElement)sender).DataContext as LeftNavItemInfo;
			if (item != null)
			{
				item.IsSelected = true;
			}
		}
	}
}
