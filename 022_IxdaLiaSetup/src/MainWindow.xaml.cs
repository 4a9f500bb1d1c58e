/*
 * Runs a borderless installer window for IxdaLia. The constructor checks the prefilled install
 * path, and the start click builds the final folder and hands it, with the shared
 * BackgroundWorker, to SetupTask.Current, then calls Init. If Init succeeds, DoWork runs the setup
 * steps in a fixed order on the worker thread. Between steps, ReportProgress advances the bar one
 * percent at a time, and ProgessChanged shows each value. CompleteWork either reports the error or
 * calls RunIxdaLia, and it shuts the application down in both cases.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using IxdaLia.Detector;
using IxdaLia.Modules.Preference;
using System.ComponentModel;
using System.Threading;

namespace IxdaLiaSetup
{
    public partial class MainWindow
    {
        /// <summary>
        /// Used when the root of the prefilled path does not exist or belongs to a drive that is
        /// not fixed.
        /// </summary>
        private const string DefaultInstallPath = "C:\\Program Files\\IxdaLia";

        /// <summary>
        /// The same instance is given to SetupTask.Current in StartInstallation_Click and drives
        /// the progress events shown here.
        /// </summary>
        private BackgroundWorker bkWorker = new BackgroundWorker();

        public MainWindow()
        {
            InitializeComponent();
            
            // Stays hidden until StartInstallation_Click makes it visible.
            Text2.Visibility = Visibility.Hidden;

            Image2.Visibility = Visibility.Hidden;

            // Falls back to the default when the root of the prefilled path is missing.
            // "C:\Program Files\IxdaLia" yields "C:\", which has the same form as
            // DriveInfo.Name, so the comparison below can match.
            string installDir = Path.GetPathRoot(installPath.Text);
            if (!Directory.Exists(installDir))
            {
                installPath.Text = DefaultInstallPath;
            }
            else
            {
                // A root such as "E:\" on a removable or network drive matches a non-fixed
                // DriveInfo and resets the path, while a fixed drive keeps what the user had.
                DriveInfo[] driveInfos = DriveInfo.GetDrives();

                foreach (DriveInfo di in driveInfos)
                {
                    if (di.Name == installDir && di.DriveType != DriveType.Fixed)
                    {
                        installPath.Text = DefaultInstallPath;
                        break;
                    }
                }
            }

            // The file name comes from the application resource "IntroduceImage" and is resolved
            // as a relative URI under the Resources folder.
            string imageName = "Resources/" + (Application.Current.Resources["IntroduceImage"] as string);
            Image2.Source = new BitmapImage(new Uri(imageName, UriKind.Relative));
        }

        private void OnHitTest(object sender, MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, so the press is checked first.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void MinBtn_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }

        private void CloseBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void CheckLink_Click(object sender, RoutedEventArgs e)
        {
            SFUserAgreementMsg.UserAgreementShow();
        }

        private void chkAgree_Checked(object sender, RoutedEventArgs e)
        {
            // Start becomes available only while the agreement box is checked, and unchecking it
            // disables Start again.
            btnStart.IsEnabled = true;
        }

        private void chkAgree_Unchecked(object sender, RoutedEventArgs e)
        {
            btnStart.IsEnabled = false;
        }

        private void ChangeInstallLocationButton_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            System.Windows.Forms.DialogResult result = folderBrowserDialog.ShowDialog();
            // Any result other than OK, such as a cancelled dialog, leaves the current path text
            // unchanged.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                installPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void StartInstallation_Click(object sender, RoutedEventArgs e)
        {
            // switch to installation view
            Text2.Visibility = Visibility.Visible;

            Image2.Visibility = Visibility.Visible;

            // intialize setup task with user specified install path
            string userPath = this.installPath.Text;
            // The folder name is appended unless the path already ends in "\ixdalia" in any
            // letter case. "D:\Apps" becomes "D:\Apps\IxdaLia", while "D:\IxdaLia" is kept
            // as is.
            if (!userPath.ToLower().EndsWith("\\ixdalia"))
            {
                userPath = Path.Combine(userPath, "IxdaLia");
            }

            // The final path and the shared worker are assigned before Init, so the setup task has
            // both when Init runs.
            SetupTask.Current.InstallPath = userPath;
            SetupTask.Current.bkWorker = bkWorker;

            // Intialize the setup task
            if (!SetupTask.Current.Init() == true)
                return;

            // disable close button
            closeBtn.IsEnabled = false;

            // initialize the background worker
            bkWorker.WorkerSupportsCancellation = true;
            bkWorker.WorkerReportsProgress = true;
            bkWorker.DoWork += DoWork;
            bkWorker.ProgressChanged += ProgessChanged;
            bkWorker.RunWorkerCompleted += CompleteWork;

            // start the setup
            if (!bkWorker.IsBusy)
            {
                installationView.Visibility = Visibility.Visible;
                startInstallView.Visibility = Visibility.Collapsed;
                bkWorker.RunWorkerAsync();
            }
        }

        private void CompleteWork(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled or failed run shuts down without launching the app.
            if (e.Cancelled || e.Error != null)
            {
                if (e.Error != null)
                {
                    // RunWorkerCompleted is raised on the UI thread here, so the message box can
                    // be shown directly.
                    System.Windows.MessageBox.Show(e.Error.Message);
                }
                Application.Current.Shutdown();
            }
            else
            {
                // This call is reached only when DoWork finished without cancelling and without
                // throwing.
                SetupTask.Current.RunIxdaLia();
                Application.Current.Shutdown();
            }
        }

        private void ProgessChanged(object sender, ProgressChangedEventArgs e)
        {
            // update progress
            int progressPercentage = e.ProgressPercentage;
            // ProgressChanged is raised on the UI thread, so the controls can be set directly, and
            // the values run from 0 to 100.
            this.progressBar.Value = progressPercentage;
            this.progressValue.Text = progressPercentage.ToString(); // show percentage in UI
        }

        /// <summary>
        /// Runs on the worker thread and does each step synchronously. Setting e.Cancel and
        /// returning makes CompleteWork see Cancelled and shut down.
        /// </summary>
        private void DoWork(object sender, DoWorkEventArgs e)
        {
            // Setup is starting. x ~ 10%
            ReportProgress(0, 10);

            // check the required .Net framework version.
            if (!SetupTask.Current.CheckDotNet45Installed())
            {
                // When HasCompatibleRegKey is true, setup shows a prompt and cancels instead of
                // releasing and installing the framework.
                if (SetupTask.Current.HasCompatibleRegKey() == true)
                {
                    string msg = Application.Current.Resources["Install framework prompt"] as string;
                    System.Windows.MessageBox.Show(msg);
                    e.Cancel = true;
                    return;
                }

                SetupTask.Current.ReleaseDotNet45();
                if (SetupTask.Current.InstallDotNet45() == false)
                {
                    string msg = Application.Current.Resources["Install framework error"] as string;
                    System.Windows.MessageBox.Show(msg);
                    e.Cancel = true;
                    return;
                }

                // Reported only in the framework branch, so when .NET 4.5 is already present the
                // bar goes straight from 10 to 30.
                ReportProgress(10, 30);
            }

            SetupTask.Current.ReleaseFiles();
            ReportProgress(30, 60);

            // Apply Regsitry Setting ~ 70%
            SetupTask.Current.UpdateRegistry("");
            ReportProgress(60, 70);

            // Unzip driver files ~ 80%
            SetupTask.Current.UpzipUsbDriver("usb_driver");
            // Both driver archives are unpacked before progress moves to 80.
            SetupTask.Current.UpzipUsbDriver("aoa_driver");
            ReportProgress(70, 80);

            // install bornjour ~90%
            SetupTask.Current.InstallBonjour();
            ReportProgress(80, 90);

            // Create shortcut to desktop ~ 95%
            SetupTask.Current.CreateShortcut();
            // The bar reaches 100 before DoWork returns and CompleteWork runs.
            ReportProgress(95, 100);
        }

        /// <summary>
        /// Reports every integer from `from` to `to` inclusive and sleeps 50 to 149 ms after each
        /// one. For example, (30, 60) sends 31 reports and pauses between about 1.6 and 4.6 seconds
        /// in total.
        /// </summary>
        private void ReportProgress(int from, int to)
        {
            for (int i = from; i <= to; ++i)
            {
                bkWorker.ReportProgress(i);

                Random random = new Random();
                int delay = random.Next(50, 150);

                Thread.Sleep(delay);
            }
        }
    }
}
