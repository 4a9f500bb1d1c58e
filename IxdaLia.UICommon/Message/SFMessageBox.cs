using System.Windows;
using IxdaLia.UICommon.Message;

namespace IxdaLia.UICommon
{
    /// <summary>
    /// Message box with an OK button only.
    /// </summary>
    public static partial class SFMessageBox
    {
        /// <param name="isModal">true: waits until the box is closed; false: returns at once.</param>
        public static void Show(Window owner, string message, string caption, bool isModal)
        {
            if (isModal)
            {
                SFMessageBoxEx.Show(owner, message, caption, MessageBoxButton.OK);
            }
            else
            {
                MsgBox.ShowModelessMsg(message, caption);
            }
        }
    }
}
