/*
 * Keeps at most one sign-in LoginBaseWindow alive through a lazily created singleton. Open either
 * builds, centers and shows a new window for the given URL, or restores and activates the existing
 * one. Both the Closed handler and Close clear Sw, so the next Open builds a fresh window.
 */
using System;

namespace IxdaLia.SettingView.ValvodexView.AlvemexOtherLogin
{
    public class LoginBaseWindowController
    {
        /// <summary>
        /// 私有化构造函数
        /// </summary>
        private LoginBaseWindowController()
        {
        }
        private static object _instanceLock = new object();
        private static LoginBaseWindowController _controller;
        public LoginBaseWindow Sw;
        /// <summary>
        /// 静态实例
        /// </summary>
        public static LoginBaseWindowController Ins
        {
            get
            {
                if (_controller == null)
                {
                    // Double-checked locking: the inner test stops two threads that both saw null
                    // from creating two controllers.
                    lock (_instanceLock)
                    {
                        if (_controller == null)
                        {
                            _controller = new LoginBaseWindowController();
                        }
                        return _controller;
                    }
                }
                return _controller;
            }
        }
        /// <summary>
        /// 打开Window
        /// </summary>
        public void Open(string url)
        {
            if (Sw == null)
            {
                Sw = new LoginBaseWindow(url);
                // Dm_Closed clears Sw when the window is closed directly, for example from its own
                // close button.
                Sw.Closed += Dm_Closed;
                Sw.Activate();
                Sw.ShowActivated = true;
                Sw.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                Sw.Show();
            }
            else
            {
                // The url argument is ignored when a window already exists.
                Sw.WindowState = System.Windows.WindowState.Normal;
                Sw.Activate();
            }
        }
        private void Dm_Closed(object sender, EventArgs e)
        {
            ((LoginBaseWindow)sender).Closed -= Dm_Closed;
            Sw = null;
        }
        /// <summary>
        /// 关闭Window
        /// </summary>
        public void Close()
        {
            if (Sw != null)
            {
                // Close raises Closed, which runs Dm_Closed and clears Sw as well.
                Sw.Close();
                Sw = null;
            }
        }
    }
}
