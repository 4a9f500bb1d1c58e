/*
 * Shows the intro screen; clicking its troubleshooting link records a report event and then
 * launches the link's address as a new process.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.DataContract;

namespace IxdaLia.Modules.Intro
{
	/// <summary>
	/// IntroView.xaml 的交互逻辑
	/// </summary>
	public partial class IntroView : UserControl
	{
		public IntroView()
		{
			this.InitializeComponent();
			// The link target is set here rather than in markup; it must follow
			// InitializeComponent, because checkSolutionLink exists only once the XAML is loaded.
			this.checkSolutionLink.NavigateUri = new System.Uri("https://support.example/troubleshooting/wiki");
		}
		private void Hyperlink_Click(object sender, RoutedEventArgs e)
		{
			Report.Message(ReportEvent.mc1_button_main_act_HandleCheck, "mc1_button_main_act_HandleCheck", 1);
			// Reads the address from the clicked element, so the event must originate from a
			// Hyperlink for this cast to succeed.
			Process.Start(new ProcessStartInfo(((System.Windows.Documents.Hyperlink)e.OriginalSource).NavigateUri.ToString()));
			// Marking the event handled stops the click from bubbling further up the element tree.
			e.Handled = true;
		}
	}
}
