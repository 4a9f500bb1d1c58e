using GalaSoft.MvvmLight.Messaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.SettingView.ValvodexView
{
    /// <summary>
    /// ValvodexWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ValvodexWindow : Window
    {
        public ValvodexWindow()
        {
            InitializeComponent();
            Loaded += ValvodexWindow_Loaded;
            Unloaded += ValvodexWindow_Unloaded;
        }

        // 注册消息
        private void ValvodexWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Both registrations are keyed by this window and a token string. Any sender using
            // "btnCancelWindow" closes it, and "ToValvodexLoginView" swaps in the login page; the
            // payload is ignored.
            Messenger.Default.Register<object>(this, "btnCancelWindow", btnCancelWindow);
            Messenger.Default.Register<object>(this, "ToValvodexLoginView", ToValvodexLoginView);
        }

        // 注销消息
        private void ValvodexWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unregistering on Unloaded stops the static messenger from calling into a window that
            // has already closed.
            Messenger.Default.Unregister<object>(this, "btnCancelWindow", btnCancelWindow);
            Messenger.Default.Unregister<object>(this, "ToValvodexLoginView", ToValvodexLoginView);
        }

        /// <summary>
        /// 启子账号Window
        /// </summary>
        /// <param name="owner">父窗口</param>
        /// <param name="viewname">启动的View</param>
        public void Show(Window owner, ShowViewName viewname)
        {
            // Only ShowValvodexStartSecondView sets the frame here. For any other value, the frame
            // keeps whatever content it already holds.
            if(viewname == ShowViewName.ShowValvodexStartSecondView)
            {
                MainFrame.Content = new ValvodexStartSecondView();
            }

            Owner = owner;
            this.WindowStartupLocation = WindowStartupLocation.Manual;
            // Manual placement from the primary screen's centre: on a screen 1080 high, the top
            // edge sits at 540 - 250 = 290.
            this.Top = SystemParameters.PrimaryScreenHeight / 2 - 250;
            this.Left = SystemParameters.PrimaryScreenWidth / 2 - 220;

            // ShowDialog blocks the caller until this window closes.
            this.ShowDialog();
        }

        public void ShowValvodexLoginStatusLostView()
        {
            header.Width = 461;
            Topmost = true;
            MainFrame.Content = new ValvodexLoginStatusLostView();
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.ShowDialog();      //窗口显示在所有窗口之上
        }

        /// <summary>
        /// 跳转到账号登录界面
        /// </summary>
        /// <param name="obj"></param>
        private void ToValvodexLoginView(object obj)
        {
            MainFrame.Content = new ValvodexLoginView();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="obj"></param>
        private void btnCancelWindow(object obj)
        {
            Close();
        }

        /// <summary>
        /// 拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void closeBtn_Click(object sender, RoutedEventArgs e)
        {
            // The check compares the type name as a string, so renaming the logout view class
            // changes which pages send "CancelSyncTpassword" before closing.
            if (this.MainFrame.Content.GetType().Name != "ValvodexLogoutView")
            {
                Messenger.Default.Send<object>(null, "CancelSyncTpassword");
            }
            Close();
        }
    }
}
