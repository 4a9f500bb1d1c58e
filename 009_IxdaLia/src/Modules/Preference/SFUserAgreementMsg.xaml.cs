/*
 * A draggable, minimizable window that shows the user agreement as RTF, choosing the Chinese or
 * the English text from the resources by the current culture.
 */
using IxdaLia.Setting.Properties;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.Modules.Preference
{
    /// <summary>
    /// SFUserAgreementMsg.xaml 的交互逻辑
    /// </summary>
    public partial class SFUserAgreementMsg : Window
    {
        private static SFUserAgreementMsg userAgreementMsg;
        public SFUserAgreementMsg()
        {
            this.InitializeComponent();

            MemoryStream msC;
            // Only the exact culture name zh-CN selects the Chinese text; any other culture,
            // including zh-TW or a neutral zh, gets the English one.
            if (CultureInfo.CurrentCulture.Name == "zh-CN")
            {
                msC = new MemoryStream(System.Text.Encoding.Default.GetBytes(IxdaLia.Setting.Properties.Resources.SFUserAgreement));
            }
            else
            {
                msC = new MemoryStream(System.Text.Encoding.Default.GetBytes(IxdaLia.Setting.Properties.Resources.SFUserAgreement_en));
            }
            // Whichever stream was chosen is loaded as RTF in place of the rich text box's current
            // selection.
            this.richTextBox.Selection.Load(msC, DataFormats.Rtf);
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
