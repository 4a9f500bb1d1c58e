/*
 * A topmost, draggable preferences window with its own minimize and close buttons; two buttons
 * open the acknowledgment and user agreement windows as modeless owned children, and hyperlinks
 * launch their target through a new process.
 */
using IxdaLia.Setting.Properties;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace IxdaLia.Modules.Preference
{
    /// <summary>
    /// PreferenceView.xaml 的交互逻辑
    /// </summary>
    public partial class PreferenceView : Window
    {
        public PreferenceView()
        {
            InitializeComponent();
            this.Topmost = true;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed) this.DragMove();
        }

        private void AcknowledgmentBtn_Click(object sender, RoutedEventArgs e)
        {
            SFAcknowledgmentMsg msg = new SFAcknowledgmentMsg();
            // Setting Owner keeps the child above this window and closes it along with this
            // window, while Show leaves both windows usable.
            msg.Owner = this;
            msg.Show();
        }

        private void MinBtn_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void UserAgreementBtn_Click(object sender, RoutedEventArgs e)
        {
            SFUserAgreementMsg msg = new SFUserAgreementMsg();
            msg.Owner = this;
            msg.Show();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Topmost is turned off before launching and is not turned back on, so the opened page
            // can come in front of this window.
            this.Topmost = false;
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
