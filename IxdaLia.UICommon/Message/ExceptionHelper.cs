using System;
using IxdaLia.Infrastructure;

namespace IxdaLia.UICommon.Message
{
    /// <summary>
    /// Logs an exception and tells the user about it.
    /// </summary>
    public static partial class ExceptionHelper
    {
        public static void ShowExceptionDialog(string message, Exception ex)
        {
            Log.Message(message + " " + ex);
            MsgBox.ShowMsg(message + Environment.NewLine + ex.Message, null);
        }
    }
}
