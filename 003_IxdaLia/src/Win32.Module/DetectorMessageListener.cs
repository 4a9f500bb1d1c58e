using System;
using System.Diagnostics;
using System.Threading;

namespace Win32.Module
{
    /// <summary>
    /// Waits, on a background thread, for the device detector to ask this process to show its
    /// window (as it does when a second instance starts): the detector signals the named event
    /// "IxdaLia_ShowMainWindow_&lt;process id&gt;".
    /// </summary>
    internal class DetectorMessageListener
    {
        private Action showWindowAction;

        public void SetShowWindowAction(Action action)
        {
            showWindowAction = action;
        }

        public void Start()
        {
            EventWaitHandle showWindowRequest = new EventWaitHandle(false, EventResetMode.AutoReset, "IxdaLia_ShowMainWindow_" + Process.GetCurrentProcess().Id);
            Thread thread = new Thread(() =>
            {
                while (showWindowRequest.WaitOne())
                {
                    showWindowAction?.Invoke();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
