/*
 * Asks again for the password of the stored Valvodex account: it names that account in the tip
 * text, clears the cached Valvodex data and config, and waits for input. Confirming tries a login
 * with that account. Success and Cancel both send the same null message under the token
 * "btnCancelWindow", while a failed login shows an error tip that hides again on the next typing.
 * A caps-lock indicator follows the key state while the password box has focus.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.DataContract.Common;
using IxdaLia.UICommon.Controls;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IxdaLia.SettingView.ValvodexView
{
    /// <summary>
    /// ValvodexLoginStatusLostView.xaml 的交互逻辑
    /// </summary>
    public partial class ValvodexLoginStatusLostView : UserControl
    {
        private readonly string _account = string.Empty;

        public ValvodexLoginStatusLostView()
        {
            InitializeComponent();
            PreviewKeyDown += ValvodexLoginView_PreviewKeyDown;
            txtPassword.GotFocus += TxtPassword_GotFocus;
            txtPassword.TextChanged += TxtPassword_TextChanged;
            // The account is read before the cache and config are cleared below, so it is still
            // available for the retry in btnConfrim_Click.
            _account = IxdaLia.Common.ValvodexService.GetValvodexAccountValue();
            txtcontent.Text = string.Format(Application.Current.Resources["TokenInvalidTip"] as string, _account);
            IxdaLia.Common.ValvodexService.ClearupValvodexCacheAndConfig();
        }

        private void TxtPassword_TextChanged(object sender, TextChangedEventArgs e)
        {
            pwderrortip.Visibility = Visibility.Hidden;
        }

        private void TxtPassword_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus can only show the indicator; hiding it is left to the Caps Lock key handler.
            if (Microsoft32.CapsLockStatus)
            {
                imageCapital.Visibility = Visibility.Visible;
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send((object)null, "btnCancelWindow");
        }

        private void ValvodexLoginView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Capital)
            {
                if (Microsoft32.CapsLockStatus && txtPassword.IsFocused)
                {
                    imageCapital.Visibility = Visibility.Visible;
                }
                else
                {
                    imageCapital.Visibility = Visibility.Hidden;
                }
            }
        }

        private void btnConfrim_Click(object sender, RoutedEventArgs e)
        {
            IxdaLia.Common.ValvodexService valvodexService = new IxdaLia.Common.ValvodexService();
            string result = valvodexService.LoginValvodex(_account, txtPassword.Password, string.Empty);
            // Any reply other than the exact string "true" counts as a failed login.
            if (result != "true")
            {
                pwderrortip.Visibility = Visibility.Visible;
            }
            else
            {
                Messenger.Default.Send((object)null, "btnCancelWindow");
            }
        }

        private void forgetValvodexPwdLink_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://account.vendor.example/#/forgotPassword?");
        }
    }
}
