using System.Linq;
using System.Windows;
using IxdaLia.UICommon.Message;

namespace IxdaLia.UICommon
{
    public static partial class SFMessageBox
    {
        /// <summary>
        /// The message box open now (the last one opened), or null; the caller may close it.
        /// </summary>
        public static Window Msg
        {
            get { return Application.Current.Windows.OfType<MsgBox>().LastOrDefault(); }
        }
    }
}
