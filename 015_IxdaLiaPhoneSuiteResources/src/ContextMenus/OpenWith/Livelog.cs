/*
 * Keeps one application-wide text log. Each Log call adds the line to the static FullLog string
 * and raises the static LogChanged event, whose LogEventArgs carries that single new line.
 */
using System;

namespace IxdaLia.PhoneSuiteResources.ContextMenus.OpenWith
{
    public class LogEventArgs : EventArgs
    {
        private string mLogtext;

        public string Logtext
        {
            get { return mLogtext; }
        }

        public LogEventArgs(string strLogText)
        {
            mLogtext = strLogText;
        }
    }

    public class Livelog
    {
        public static string FullLog;

        public static event LogEventHandler LogChanged;

        public delegate void LogEventHandler(object sender, LogEventArgs e);

        public static void Log(string strText)
        {
            // Copying the event into a local first means a subscriber that leaves between the null
            // check and the call cannot cause a call on null.
            LogEventHandler handler = LogChanged;
            if (handler != null)
                handler(null, new LogEventArgs("\r\n" + strText));
            // FullLog starts as null, and null concatenates as empty, so the first entry still
            // begins with "\r\n".
            FullLog = FullLog + "\r\n" + strText;
        }
    }
}
