using System;
using System.Windows;

namespace IxdaLia.Infrastructure
{
    public static partial class Utils
    {
        /// <summary>
        /// Brings the program's main window to the front (restored when minimized), from any
        /// thread; false when the program has no main window.
        /// </summary>
        public static bool RunIdeaPillsUI()
        {
            var app = Application.Current;
            if (app == null)
            {
                return false;
            }
            return (bool)app.Dispatcher.Invoke(new Func<bool>(() =>
            {
                var window = app.MainWindow;
                if (window == null)
                {
                    return false;
                }
                if (window.WindowState == WindowState.Minimized)
                {
                    window.WindowState = WindowState.Normal;
                }
                window.Show();
                window.Activate();
                return true;
            }));
        }
    }
}
