/*
 * A draggable window shown while feedback is sent; its cancel button raises Cancel to any
 * subscribers and then closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace IxdaLia.Feedback
{
    /// <summary>
    /// FeedbackSendingMsg.xaml 的交互逻辑
    /// </summary>
    public partial class FeedbackSendingMsg : Window
    {
        public event Action Cancel;

        public FeedbackSendingMsg()
        {
            this.InitializeComponent();
        }

        private void Window_MouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed) this.DragMove();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Subscribers run before Close, while the window still exists; with no subscribers the
            // null-conditional call does nothing.
            this.Cancel?.Invoke();
            this.Close();
        }


    }
}
