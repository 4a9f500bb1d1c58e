/*
 * A draggable, minimizable window that shows the credits text from the resources as RTF in a rich
 * text box.
 */
using IxdaLia.Setting.Properties;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.Modules.Preference
{
    /// <summary>
    /// SFAcknowledgmentMsg.xaml 的交互逻辑
    /// </summary>
    public partial class SFAcknowledgmentMsg : Window
    {
        public SFAcknowledgmentMsg()
        {
            this.InitializeComponent();

            // The credits string is turned into bytes with the default encoding and loaded as RTF
            // in place of the box's current selection.
            MemoryStream ms = new MemoryStream(System.Text.Encoding.Default.GetBytes(IxdaLia.Setting.Properties.Resources.Credits));
            this.richTextBox.Selection.Load(ms, DataFormats.Rtf);
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void MinBtn_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
