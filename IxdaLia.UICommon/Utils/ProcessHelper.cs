using System.Diagnostics;

namespace IxdaLia.UICommon.Utils
{
    public static class ProcessHelper
    {
        /// <summary>
        /// Runs a command line (such as a program's "open" command with its file filled in) without
        /// a window.
        /// </summary>
        public static void CommandRun(string commandLine)
        {
            Process.Start(new ProcessStartInfo("cmd.exe", "/c \"" + commandLine + "\"") { CreateNoWindow = true, UseShellExecute = false });
        }
    }
}
