using System.Windows;
using System.Windows.Input;

namespace IxdaLia.UICommon.Message
{
    /// <summary>
    /// The program's message box: a message with an optional title line and an OK button.
    /// </summary>
    public partial class MsgBox : Window
    {
        private MsgBox(string message, string title)
        {
            InitializeComponent();
            messageTxt.Text = message;
            titleTxt.Text = title;
            // No title, no title line.
            if (string.IsNullOrWhiteSpace(title))
                titleTxt.Visibility = Visibility.Collapsed;
            // The first window made becomes MainWindow itself, and cannot own itself.
            Window main = Application.Current != null ? Application.Current.MainWindow : null;
            if (main != null && main != this && main.IsLoaded)
                Owner = main;
        }

        /// <summary>
        /// Shows the box without blocking the caller; must be called on the UI thread.
        /// </summary>
        public static void ShowModelessMsg(string message, string title)
        {
            new MsgBox(message, title).Show();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The window has no system frame, so it is dragged by its body.
            this.DragMove();
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
