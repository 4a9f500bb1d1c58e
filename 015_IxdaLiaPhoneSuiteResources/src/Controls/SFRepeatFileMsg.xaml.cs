/*
 * Asks the user, in a modal topmost dialog, what to do with a file that already exists: stop,
 * skip, replace or keep both, optionally for all remaining files. Show runs the dialog on the
 * application dispatcher and blocks until it closes, then returns the decision that the button
 * handlers stored in a static field. The message comes from an application resource formatted with
 * the file name, and a shell thumbnail of the file is shown when one can be loaded.
 */
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using Microsoft.WindowsAPICodePack.Shell;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;

namespace IxdaLia.PhoneSuiteResources.Controls
{
    /// <summary>
    /// SFRepeatFileMsg.xaml 的交互逻辑
    /// </summary>
    public partial class SFRepeatFileMsg : Window
    {
        /// <summary>
        /// Static so that Show can still read the choice after the window has closed; ShowInternal
        /// resets it on every call.
        /// </summary>
        private static UserDecision userDecision;
        /// <summary>
        /// Kept per window, so each new dialog starts with apply-to-all off.
        /// </summary>
        private bool isAllApply;
        private static SFRepeatFileMsg msg;
        /// <summary>
        /// 文件已存在提示框
        /// </summary>
        private SFRepeatFileMsg()
        {
            InitializeComponent();
        }
        public static UserDecision Show(string filePath)
        {
            // Dispatcher.Invoke is synchronous, so the return below reads userDecision only after
            // ShowDialog has returned.
            Application.Current.Dispatcher.Invoke(() => { ShowInternal(filePath); });
            // Closing the window without a button returns UDStop, as the stop button does.
            return userDecision;
        }

        /// <summary>
        /// Lets the empty catch below also absorb corrupted-state exceptions raised while the shell
        /// builds the thumbnail.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        private static void ShowInternal(string filePath)
        {
            userDecision = UserDecision.UDStop;
            msg = new SFRepeatFileMsg();
            msg.Owner = Application.Current.MainWindow;
            var message = string.Format((Application.Current.Resources["Item {0} already exist. Do you want to repalce it?"]) as string, FilePathHelper.GetFileName(filePath));
            msg.contentTxt.Text = message;
            // Hidden by default; it becomes visible only once a thumbnail has actually been set.
            msg.imageBorder.Visibility = Visibility.Collapsed;
            try
            {
                ShellFile shellFile = ShellFile.FromFilePath(filePath);
                if (shellFile != null)
                {
                    var thumbnail = shellFile.Thumbnail.LargeBitmapSource;
                    if (thumbnail != null)
                    {
                        msg.image.Source = thumbnail;
                        msg.imageBorder.Visibility = Visibility.Visible;
                    }
                }
            }
            catch { }
            msg.Topmost = true;
            msg.ShowDialog();
            // Hands focus back to the main window once the modal dialog has closed.
            msg.Owner.Focus();
        }
        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        /// <summary>
        /// Checking the box sets the apply-to-all choice; unchecking it clears the choice again.
        /// </summary>
        private void CheckBox_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            this.isAllApply = true;
        }

        private void CheckBox_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            this.isAllApply = false;
        }

        private void StopBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            userDecision = UserDecision.UDStop;
            this.Close();
        }

        private void KeepBothBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            userDecision = this.isAllApply ? UserDecision.UDKeepBothApplyAll : UserDecision.UDKeepBoth;
            this.Close();
        }

        private void ReplaceBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            userDecision = this.isAllApply ? UserDecision.UDOverriteApplyAll : UserDecision.UDOverrite;
            this.Close();
        }

        private void SkipBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            userDecision = this.isAllApply ? UserDecision.UDSkipApplyAll : UserDecision.UDSkip;
            this.Close();
        }
    }

}
