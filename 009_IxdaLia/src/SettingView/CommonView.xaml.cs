/*
 * Settings section with two checkboxes. They are loaded from SFConfigAccessor in the constructor
 * and written back only in Close, so changes made in between are saved only when Close is called.
 */
using IxdaLia.Infrastructure.ConfigSettings;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using IxdaLia.Infrastructure;
using IxdaLia.DataContract.Common;
using IxdaLia.UICommon;

namespace IxdaLia.SettingView
{
    /// <summary>
    /// Interaction logic for CommonView.xaml
    /// </summary>
    public partial class CommonView : UserControl
    {
        string currentDiskDrive = null;

        public CommonView()
        {
            InitializeComponent();
            chkConnStartApp.IsChecked = SFConfigAccessor.IsAutoStartMainApp();
            chkUserExperience.IsChecked = SFConfigAccessor.IsUserExperience();
        }

        public void Close()
        {
            // IsChecked is a nullable bool and is passed on as it is.
            SFConfigAccessor.SetAutoStartMainApp(chkConnStartApp.IsChecked);
            SFConfigAccessor.SetUserExperience(chkUserExperience.IsChecked);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
