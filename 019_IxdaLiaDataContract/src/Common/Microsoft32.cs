using System;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace IxdaLia.DataContract.Common
{
    /// <summary>
    /// Windows calls shared by the parts: window messages to the device detector, key and
    /// network state.
    /// </summary>
    public static class Microsoft32
    {
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Title of the device detector's message window.
        /// </summary>
        private const string DetectorWindowName = "IxdaLia_DeviceMonitor";

        private const int VK_CAPITAL = 0x14;

        [DllImport("user32.dll")]
        public static extern bool ChangeWindowMessageFilter(uint msg, uint flags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref CopyDataStruct lParam);

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool IsWow64Process(IntPtr hProcess, out bool wow64Process);

        /// <summary>
        /// Posts a message to the device detector's window; nothing is sent when it is not running.
        /// </summary>
        public static void PostMsgToDetector(int msg, int wParam, int lParam)
        {
            int hwnd = FindWindow(null, DetectorWindowName);
            if (hwnd != 0)
            {
                PostMessage((IntPtr)hwnd, msg, wParam, lParam);
            }
        }

        public static bool IsConnectedInternet => NetworkInterface.GetIsNetworkAvailable();

        public static bool CapsLockStatus => (GetKeyState(VK_CAPITAL) & 1) != 0;
    }
}
