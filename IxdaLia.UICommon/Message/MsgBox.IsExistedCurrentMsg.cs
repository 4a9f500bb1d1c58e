using System.Linq;
using System.Windows;

namespace IxdaLia.UICommon.Message
{
    public partial class MsgBox
    {
        /// <summary>
        /// True when one of the windows is a message box showing this message, so the same message
        /// is not shown twice.
        /// </summary>
        public static bool IsExistedCurrentMsg(string message, WindowCollection windows)
        {
            return windows.OfType<MsgBox>().Any(box => box.messageTxt.Text == message);
        }
    }
}
