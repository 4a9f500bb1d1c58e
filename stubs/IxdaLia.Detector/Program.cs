// Stand-in for the device detector program (IxdaLia.Detector.exe, not among the parts): asks each
// running suite (IxdaLia.exe) to show its main window by setting the named event that
// Win32.Module.DetectorMessageListener waits on, then exits.
using System;
using System.Diagnostics;
using System.Threading;

namespace IxdaLia.Detector
{
    public static class Program
    {
        /// <summary>
        /// Returns 0 when at least one suite was asked, 1 when none listens.
        /// </summary>
        public static int Main()
        {
            int asked = 0;
            foreach (Process suite in Process.GetProcessesByName("IxdaLia"))
            {
                if (EventWaitHandle.TryOpenExisting("IxdaLia_ShowMainWindow_" + suite.Id, out EventWaitHandle showWindowRequest))
                {
                    using (showWindowRequest)
                    {
                        showWindowRequest.Set();
                    }
                    Console.WriteLine("Asked IxdaLia.exe (process {0}) to show its window.", suite.Id);
                    asked++;
                }
            }
            if (asked == 0)
            {
                Console.WriteLine("No running IxdaLia.exe listens.");
            }
            return asked == 0 ? 1 : 0;
        }
    }
}
