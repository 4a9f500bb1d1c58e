/*
 * Starts the WPF application on an STA thread: the static constructor initializes MvvmLight's
 * DispatcherHelper first, then Main builds the App, loads its XAML and runs it.
 */
using GalaSoft.MvvmLight.Threading;
using System;
using System.Windows;

namespace IxdaLia.UI.Main
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
               static App()
        {
                DispatcherHelper.Initialize();
        }
        [STAThread]
        static void Main(string[] args)
        {
            App app = new App();
            app.InitializeComponent();
            app.Run();
        }
    }
}
