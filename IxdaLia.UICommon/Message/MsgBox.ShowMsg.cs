using System.Windows;

namespace IxdaLia.UICommon.Message
{
    public partial class MsgBox
    {
        /// <summary>
        /// Shows the message and waits until it is closed. With buttons other than OK it hands on
        /// to SFMessageBoxEx and returns the button clicked.
        /// </summary>
        public static MessageBoxResult ShowMsg(string message, string title = null, MessageBoxButton button = MessageBoxButton.OK)
        {
            if (button != MessageBoxButton.OK)
            {
                return SFMessageBoxEx.Show(Application.Current != null ? Application.Current.MainWindow : null, message, title, button);
            }
            new MsgBox(message, title).ShowDialog();
            return MessageBoxResult.OK;
        }
    }
}
