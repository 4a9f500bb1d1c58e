/*
 * Four WPF views drive sign-in for a cloud account and its sync setting, and they talk to each
 * other only through string-keyed MvvmLight messages. The start view opens a window on a second
 * view, which either opens registration in a browser or sends "ToValvodexLoginView". The login
 * view checks the phone or email, password and optional verification code, calls
 * ValvodexService.LoginValvodex synchronously, and maps the returned string to inline error tips.
 * On success it starts sync and sends "btnCancelWindow" and then "LoginValvodexSuccess". The
 * sync-setting view confirms logout, sends "LogoutValvodex" and clears the sync flag on a pool
 * thread.
 */
namespace IxdaLia.SettingView.ValvodexView
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media.Animation;
    using System.Windows.Threading;
    using Common;
    using DataContract.Common;
    using GalaSoft.MvvmLight.Messaging;
    using IxdaLia.Common.Country;
    using IxdaLia.Infrastructure;
    using IxdaLia.Infrastructure.ConfigSettings;
    using ConfigSettings = IxdaLia.Infrastructure.ConfigSettings;
    using IxdaLia.TPassword.UI.SyncView;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using SettingView.ValvodexView.AlvemexOtherLogin;
    using System.Threading.Tasks;
    using UICommon;
    using UICommon.Controls;
    using ViewModel;
    public partial class ValvodexLoginView : UserControl
    {
        /// <summary>
        /// Created lazily by VM. The constructor binds DataContext through VM, so this field is
        /// non-null from then on, and lbItem_PreviewMouseLeftButtonDown relies on that.
        /// </summary>
        private ValvodexLoginViewModel _vm;
        /// <summary>
        /// StopNetworkMonitor returns early while this is null.
        /// </summary>
        private DispatcherTimer timer;

        public ValvodexLoginView()
        {
            this.InitializeComponent();
            // Reading VM here creates the single view model that every later VM access reuses.
            this.DataContext = this.VM;
            this.txtPhone.LostFocus += this.TxtPhone_LostFocus;
            this.txtPhone.TextChanged += TxtPhone_TextChanged;
            this.txtEmail.LostFocus += this.TxtEmail_LostFocus;
            this.txtEmail.TextChanged += TxtEmail_TextChanged;
            this.txtPassword.GotFocus += this.TxtPassword_GotFocus;
            // The password control raises its own TextBoxChangedEvent rather than TextChanged, and
            // that event drives the button logic in TxtPassword_TextBoxChangedEvent.
            this.txtPassword.TextBoxChangedEvent += this.TxtPassword_TextBoxChangedEvent;
            // Handled at view level so a Caps Lock press updates the warning icon whichever
            // control has focus.
            this.PreviewKeyDown += ValvodexLoginView_PreviewKeyDown;
            // Enter in the password box runs the same path as clicking the login button.
            this.txtPassword.PreviewKeyDown += this.TxtPassword_PreviewKeyDown;

            this.txtVerificationCode.TextChanged += TxtVerificationCode_TextChanged;
            this.Unloaded += ValvodexLoginView_Unloaded;
        }

        void ValvodexLoginView_Unloaded(object sender, RoutedEventArgs e)
        {
            StopNetworkMonitor();
        }

        /// <summary>
        /// Any edit to the code hides the code error tip, so a stale message does not stay beside
        /// new input.
        /// </summary>
        void TxtVerificationCode_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.CodeErrorTip.Visibility = Visibility.Collapsed;
        }

        private ValvodexLoginViewModel VM
        {
            get
            {
                if (_vm == null)
                {
                    _vm = new ValvodexLoginViewModel();
                }

                return _vm;
            }
        }

        /// <summary>
        /// Each edit hides the stale email and password tips and recomputes the button from
        /// scratch.
        /// </summary>
        void TxtEmail_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.emailError.Visibility = Visibility.Collapsed;
            this.pwderrortip.Visibility = Visibility.Collapsed;
            if (this.txtEmail.Text.Length > 5 && !string.IsNullOrWhiteSpace(this.txtPassword.Text))
            {
                this.btnLoginValvodex.IsEnabled = true;
            }
            else
            {
                this.btnLoginValvodex.IsEnabled = false;
            }
        }

        void TxtEmail_LostFocus(object sender, RoutedEventArgs e)
        {
            this.emailError.Visibility = Visibility.Collapsed;
            // The format is checked only when focus leaves, so a partly typed address does not
            // flash an error. A failure also disables the button.
            if (!this.VerifyEmailFormat())
            {
                this.emailError.Visibility = Visibility.Visible;
                this.lblEmailText.Text = Application.Current.Resources["EmailFormatError"] as string;
                this.btnLoginValvodex.IsEnabled = false;
            }
        }

        /// <summary>
        /// Mirrors TxtEmail_TextChanged for the phone box, with the same greater-than-5-characters
        /// gate.
        /// </summary>
        void TxtPhone_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.phoneError.Visibility = Visibility.Collapsed;
            this.pwderrortip.Visibility = Visibility.Collapsed;
            if (this.txtPhone.Text.Length > 5 && !string.IsNullOrWhiteSpace(this.txtPassword.Text))
            {
                this.btnLoginValvodex.IsEnabled = true;
            }
            else
            {
                this.btnLoginValvodex.IsEnabled = false;
            }
        }

        void TxtPhone_LostFocus(object sender, RoutedEventArgs e)
        {
            this.phoneError.Visibility = Visibility.Collapsed;
            // VerifyPhoneFormat uses the selected country code, so the same digits can pass or
            // fail depending on the country chosen.
            if (!this.VerifyPhoneFormat())
            {
                this.phoneError.Visibility = Visibility.Visible;
                this.lblPhoneErrorText.Text = Application.Current.Resources["PhoneNumberFormatError"] as string;
                this.btnLoginValvodex.IsEnabled = false;
            }
        }

        private void TxtPassword_TextBoxChangedEvent(object sender, EventArgs e)
        {
            this.pwderrortip.Visibility = Visibility.Collapsed;

            // An empty or whitespace password always disables login, whatever the user-name fields
            // hold.
            if (string.IsNullOrWhiteSpace(this.txtPassword.Text))
            {
                this.btnLoginValvodex.IsEnabled = false;
                return;
            }

            // Either the email or the phone field may qualify, and each is format-checked in full
            // here. If neither qualifies, this branch leaves the button's current state unchanged.
            if ((!string.IsNullOrEmpty(this.txtEmail.Text) && this.VerifyEmailFormat())
                || (!string.IsNullOrEmpty(this.txtPhone.Text) && this.VerifyPhoneFormat()))
            {
                this.btnLoginValvodex.IsEnabled = true;
            }
        }

        private void ValvodexLoginView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Capital)
            {
                // The icon shows only when Caps Lock is on and the password box has focus. Any
                // other Caps Lock press hides it.
                if (Microsoft32.CapsLockStatus && this.txtPassword.IsFocused)
                {
                    this.imageCapital.Visibility = Visibility.Visible;
                }
                else
                {
                    this.imageCapital.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void TxtPassword_GotFocus(object sender, RoutedEventArgs e)
        {
            if (Microsoft32.CapsLockStatus)
            {
                this.imageCapital.Visibility = Visibility.Visible;
            }
        }

        private void TxtPassword_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // The false/true pair brackets the synchronous click call below, so the start
                // view's button stays disabled while the login request blocks.
                Messenger.Default.Send(false, "SetValvodexStartViewButtonEnabled");
                this.btnLoginValvodex_Click(this, new RoutedEventArgs());
                Messenger.Default.Send(true, "SetValvodexStartViewButtonEnabled");
            }
        }

        private void btnLoginValvodex_Click(object sender, RoutedEventArgs e)
        {
            // The button is disabled first and this method never re-enables it. After any failure
            // it comes back only through the text-change handlers.
            this.btnLoginValvodex.IsEnabled = false;

            string username;
            this.ClearupErrorTip();

            // A checked toggle means phone mode. Unchecked or null both fall to email validation,
            // so a null state behaves as email mode.
            if (btnloginModel.IsChecked != null)
            {
                if (btnloginModel.IsChecked.Value)
                {
                    // Missing input returns silently, with no tip shown.
                    if (string.IsNullOrEmpty(this.txtPhone.Text) || string.IsNullOrEmpty(this.txtPassword.Text))
                    {
                        return;
                    }
                    if (!this.VerifyPhoneFormat())
                    {
                        this.phoneError.Visibility = Visibility.Visible;
                        this.lblPhoneErrorText.Text = Application.Current.Resources["PhoneNumberFormatError"] as string;
                        return;
                    }
                    else
                    {
                        // The user name is the country code, one space and the trimmed number. For
                        // example "+86" and " 12345678 " give "+86 12345678".
                        username = this.VM.CountryCode + " " + this.txtPhone.Text.Trim();
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(this.txtEmail.Text) || string.IsNullOrEmpty(this.txtPassword.Text))
                    {
                        return;
                    }

                    if (!this.VerifyEmailFormat())
                    {
                        this.emailError.Visibility = Visibility.Visible;
                        this.lblEmailText.Text = Application.Current.Resources["EmailFormatError"] as string;
                        return;
                    }
                    else
                    {
                        username = this.txtEmail.Text.Trim();
                    }
                }
            }
            else
            {
                if (string.IsNullOrEmpty(this.txtEmail.Text) || string.IsNullOrEmpty(this.txtPassword.Text))
                {
                    return;
                }

                if (!this.VerifyEmailFormat())
                {
                    this.emailError.Visibility = Visibility.Visible;
                    this.lblEmailText.Text = Application.Current.Resources["EmailFormatError"] as string;
                    return;
                }
                else
                {
                    username = this.txtEmail.Text.Trim();
                }
            }

            // Once the code panel has been shown, a code becomes required before any request is
            // sent.
            if (this.VerificationCodePanel.Visibility == Visibility.Visible && string.IsNullOrEmpty(this.txtVerificationCode.Text))
            {
                this.CodeErrorTip.Visibility = Visibility.Visible;
                this.CodeErrorText.Text = Application.Current.Resources["VerificationCodeNotNull"] as string;
                return;
            }

            var service = new ValvodexService();
            // When offline no request is made, and the else branch shows a tip and starts polling.
            if (Microsoft32.IsConnectedInternet)
            {
                try
                {
                    // Blocking call on the UI thread. The code box's text is sent even when empty.
                    string loginResult = service.LoginValvodex(username, this.txtPassword.Password, this.txtVerificationCode.Text);
                    // A failed attempt that carried a code requests a fresh code image before the
                    // result is mapped to a tip.
                    if (!string.IsNullOrEmpty(this.txtVerificationCode.Text) && loginResult != "true")
                    {
                        this.VM.RefreshVerificationCode();
                    }

                    // Results are matched by substring in a fixed order, and the first match shows
                    // its tip and returns. The order matters if a result string contains more than
                    // one code.
                    if (loginResult.Contains("1208"))
                    {
                        this.emailError.Visibility = Visibility.Visible;
                        this.lblEmailText.Text = Application.Current.Resources["EmailNotRegister"] as string;
                        return;
                    }

                    if (loginResult.Contains("1205"))
                    {
                        this.phoneError.Visibility = Visibility.Visible;
                        this.lblPhoneErrorText.Text = Application.Current.Resources["PhoneNumberNotExist"] as string;
                        return;
                    }

                    if (loginResult.Contains("1107") || loginResult.Contains("1102"))
                    {
                        this.pwderrortip.Visibility = Visibility.Visible;
                        this.pwdErrorTipText.Text = Application.Current.Resources["PasswordError"] as string;
                        return;
                    }

                    if (loginResult.Contains("1302") || loginResult.Contains("1301"))
                    {
                        this.CodeErrorTip.Visibility = Visibility.Visible;
                        this.CodeErrorText.Text = Application.Current.Resources["VerificationCodeError"] as string;
                        return;
                    }

                    if (loginResult.Contains("1303"))
                    {
                        this.CodeErrorTip.Visibility = Visibility.Visible;
                        this.CodeErrorText.Text = Application.Current.Resources["RefreshVerificationCode"] as string;
                        return;
                    }

                    // This branch has no return. It parses the result as JSON, loads the image
                    // named by data.captcha, reveals the code panel, and then reaches the
                    // non-"true" check below, which also shows the generic tip.
                    if (loginResult.Contains("1502"))
                    {
                        // A JObject cast that throws on a non-object is caught below and logged.
                        var jArray = (JObject)JsonConvert.DeserializeObject(loginResult);
                        string url = jArray["data"]["captcha"].ToString();
                        this.VM.GetVerificationCode(url);
                        this.ShowVerifyCodeCartoon();
                    }

                    // Only the exact string "true" counts as success. Any other unmatched result
                    // shows a fixed generic text.
                    if (loginResult != "true")
                    {
                        this.CodeErrorTip.Visibility = Visibility.Visible;
                        this.CodeErrorText.Text = "云服务登陆错误";
                        return;
                    }
                }
                catch(Exception ex)
                {
                    Log.Message(string.Format("login Valvodex error:{0}", ex.Message));
                    return;
                }
            }
            else
            {
                this.pwdErrorTipText.Text = Application.Current.Resources["ConnectNetwork"] as string;
                this.pwderrortip.Visibility = Visibility.Visible;
                // Polling re-enables the form once connectivity returns, so the user need not
                // retype anything.
                StartNetworkMonitor();
                return;
            }

            // Sync starts before the window-close and success messages go out, so listeners of
            // "LoginValvodexSuccess" can assume syncing has begun.
            ConfigSettings.SFConfigAccessor.StartIdeaPillSync();
            // The window-close message goes out before the success message, so success listeners
            // run after the close request has been sent.
            Messenger.Default.Send<object>(null, "btnCancelWindow");
            Messenger.Default.Send<object>(null, "LoginValvodexSuccess");
        }

        private void StartNetworkMonitor()
        {
          
            // Runs on a pool thread and checks connectivity once a second. It exits after the
            // first online result, so each call produces at most one UI refresh.
            Task.Factory.StartNew(() =>{
                while (true)
                {
                    if (Microsoft32.IsConnectedInternet)
                    {
                        // The handler touches controls, so it is marshalled to the UI thread.
                        // Passing null sender and args is fine because the handler ignores both.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                this.TxtPassword_TextBoxChangedEvent(null, null);
                            }));

                        return;
                    }

                    System.Threading.Thread.Sleep(1000);
                }
            });
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
        }

        private void StopNetworkMonitor()
        {
            // Safe to call repeatedly, because it nulls the timer after the first stop.
            if (timer == null)
            {
                return;
            }

            timer.Stop();
            timer.Tick -= this.Timer_Tick;
            timer = null;
        }

        /// <summary>
        /// Hides all four tip areas, so every click starts from a clean state before validation
        /// sets a new tip.
        /// </summary>
        private void ClearupErrorTip()
        {
            this.emailError.Visibility = Visibility.Collapsed;
            this.phoneError.Visibility = Visibility.Collapsed;
            this.pwderrortip.Visibility = Visibility.Collapsed;
            this.CodeErrorTip.Visibility = Visibility.Collapsed;
        }

        private void ShowVerifyCodeCartoon()
        {
            // Returns early, so later requests for a code neither replay the animation nor reset
            // the height.
            if (this.VerificationCodePanel.Visibility == Visibility.Visible)
            {
                return;
            }

            this.VerificationCodePanel.Visibility = Visibility.Visible;

            // Grows InputPanel from 95 to 150 in 0.1 s to make room for the code row.
            DoubleAnimation animation = new DoubleAnimation();
            animation.From = 95;
            animation.To = 150;
            animation.Duration = TimeSpan.FromSeconds(0.1);
            this.InputPanel.BeginAnimation(StackPanel.HeightProperty, animation);
        }

        /// <summary>
        /// Builds an OAuth authorize URL with a fixed callback and a fixed state value and hands it
        /// to LoginBaseWindowController.Ins.Open. The result is not handled here.
        /// </summary>
        private void btnQQ_Click(object sender, RoutedEventArgs e)
        {
            string redirect_url = string.Format("https://account.vendor.example/v2/oauth/callback/qq");
            string url = string.Format("https://graph.qq.com/oauth2.0/authorize?client_id={0}&redirect_uri={1}&response_type=code&state=92e257", "YOUR_QQ_APP_ID", redirect_url);
            LoginBaseWindowController.Ins.Open(url);
        }

        /// <summary>
        /// Same pattern as btnQQ_Click with another provider's authorize endpoint and callback.
        /// </summary>
        private void btnWeibo_Click(object sender, RoutedEventArgs e)
        {
            string redirect_url = string.Format("https://account.vendor.example/v2/oauth/callback/weibo");
            string url = string.Format("https://api.weibo.com/oauth2/authorize?client_id={0}&redirect_uri={1}&response_type=code&state=60ff2e",
                "YOUR_WEIBO_APP_ID", redirect_url);
            LoginBaseWindowController.Ins.Open(url);
        }

        /// <summary>
        /// Same pattern again. This provider's URL also carries a login scope.
        /// </summary>
        private void btnWeixib_Click(object sender, RoutedEventArgs e)
        {
            string redirect_url = string.Format("https://account.vendor.example/v2/oauth/callback/wechat");
            var url = string.Format("https://open.weixin.qq.com/connect/qrconnect?appid={0}&redirect_uri={1}&response_type=code&scope=snsapi_login&state=78e6f3",
               "YOUR_WECHAT_APP_ID", redirect_url);
            LoginBaseWindowController.Ins.Open(url);
        }

        /// <summary>
        /// Trims before validating, so surrounding spaces do not fail an otherwise valid address.
        /// </summary>
        private bool VerifyEmailFormat()
        {
            return FormatValidation.VerifyEmailFormat(this.txtEmail.Text.Trim());
        }

        private bool VerifyPhoneFormat()
        {
            // The mobile flag is true only for the exact string "+86". Every other code is
            // validated with it false.
            bool isMobile = (VM.CountryCode == "+86");
            return FormatValidation.VerifyPhoneFormat(this.txtPhone.Text.Trim(), isMobile);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing is delegated to whoever listens for "btnCancelWindow". The view does not
            // close itself.
            Messenger.Default.Send<object>(null, "btnCancelWindow");

        }

        /// <summary>
        /// Clicking a country row sets SelectedItem on the view model. Senders that are not items,
        /// or items whose content is not a CountryProperty, are ignored, and exceptions are logged.
        /// </summary>
        private void lbItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var lbItem = sender as ListBoxItem;
                if (lbItem == null)
                {
                    return;
                }
                var content = lbItem.Content as CountryProperty;
                if (content == null)
                {
                    return;
                }
                this._vm.SelectedItem = content;
            }
            catch (Exception ex) { Log.Message("lbItem_PreviewMouseLeftButtonDown : " + ex.ToString()); }
        }

        /// <summary>
        /// Switching mode clears the field of the mode being left and always clears the password,
        /// so stale credentials cannot carry across.
        /// </summary>
        private void btnloginModel_Click(object sender, RoutedEventArgs e)
        {
            if (btnloginModel.IsChecked.Value)
            {
                this.txtEmail.Text = string.Empty;
            }
            else
            {
                this.txtPhone.Text = string.Empty;
            }
            this.txtPassword.Text = string.Empty;
        }
    }

    public partial class ValvodexStartSecondView : UserControl
    {
        /// <summary>
        /// Holds no state. Its buttons only send messages or open a browser.
        /// </summary>
        public ValvodexStartSecondView()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send<object>(null, "btnCancelWindow");
        }

        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            // Opens the registration page in the system's default handler. The app does not track
            // the outcome.
            Process.Start("http://account.vendor.example/#/register");
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            // Navigation is left to the listener of "ToValvodexLoginView".
            Messenger.Default.Send<object>(null, "ToValvodexLoginView");
        }
    }
   
    public partial class ValvodexStartView : UserControl
    {
        public ValvodexStartView()
        {
            this.InitializeComponent();

            // Registered on construction and removed on Unloaded, so the login view's Enter-key
            // messages reach this button only while the view is loaded.
            Messenger.Default.Register<bool>(this, "SetValvodexStartViewButtonEnabled", this.SetValvodexStartViewButtonEnabled);
            this.Unloaded += this.ValvodexStartView_Unloaded;
        }

        private void ValvodexStartView_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister<bool>(this, "SetValvodexStartViewButtonEnabled", this.SetValvodexStartViewButtonEnabled);
        }

        private void SetValvodexStartViewButtonEnabled(bool isEnabled)
        {
            this.btnStart.IsEnabled = isEnabled; 
        }

        /// <summary>
        /// Each click creates a new window starting on the second view, owned by the settings
        /// window.
        /// </summary>
        private void btnStart_Click(object sender, RoutedEventArgs e)
        {
            var window = new ValvodexWindow();
            window.Show(SettingViewController.Ins.Sw, ShowViewName.ShowValvodexStartSecondView);
        }
    }

    public partial class ValvodexSyncSettingView : UserControl
    {
        /// <summary>
        /// Created lazily by Vm. The constructor touches Vm before use, so it is set from then on.
        /// </summary>
        private ValvodexSyncSettingViewModel _vm = null;

        public ValvodexSyncSettingView()
        {
            this.InitializeComponent();
            this.Unloaded += this.ValvodexSyncSettingView_Unloaded;
            // DataContext is bound before SetUserInfoView, so the bindings pick up the user
            // information it loads.
            this.DataContext = this.Vm;
            Vm.SetUserInfoView();
        }

        private ValvodexSyncSettingViewModel Vm
        {
            get
            {
                if (_vm == null)
                {
                    _vm = new ValvodexSyncSettingViewModel();
                }
                return _vm;
            }
        }

        private void ValvodexSyncSettingView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Cleanup runs on each Unloaded, and the lazy getter would build a new view model if
            // this view were used again.
            Vm?.Cleanup();
        }

        private void btnLogoutSmartian_Click(object sender, RoutedEventArgs e)
        {
            var tipcontentLabel = Application.Current.Resources["LogoutTip"] as string;
            var tiptitleLabel = Application.Current.Resources["Logout"] as string;
            // Captions are given in OK-then-Cancel order to match MessageBoxButton.OKCancel.
            List<string> btstrings = new List<string>()
            {
                  Application.Current.Resources["Confrim"] as string,  
                  Application.Current.Resources["LoginValvodexCancel"] as string 
        };

            // Shown modally over the settings window. Only OK proceeds, and any other result does
            // nothing.
            var result = SFMessageBoxEx.Show(SettingViewController.Ins.Sw, tipcontentLabel, tiptitleLabel, MessageBoxButton.OKCancel, btstrings);
            if (result == MessageBoxResult.OK)
            {
                // The logout message is sent before the sync flag is cleared.
                Messenger.Default.Send<object>(null,"LogoutValvodex");
                // The flag is cleared on a pool thread and any exception from the setter is
                // discarded, so logout still proceeds if it fails.
                Task.Run(() => 
                {
                    try
                    {
                        Vm.IsIdeaPillSyncChecked = false;
                    }
                    catch { }
                });
            }
        }
    }
}
