using System.Windows;

namespace IxdaLia.UICommon
{
    public static partial class SFMessageBox
    {
        /// <summary>Shows the message and returns at once.</summary>
        public static void ShowModeless(Window owner, string message, string caption)
        {
            Show(owner, message, caption, false);
        }
    }
}
