/*
 * Hosts a browser in a window for third-party sign-in with QQ, Weibo or WeChat and turns the
 * provider's callback into an account session. The constructor stores the start URL and registers
 * for the CancelLoginBaseWindow message. Loaded navigates the browser to that URL, and Unloaded
 * removes the registration. Wb_Navigating checks each navigation for a provider callback, pulls
 * out the authorization code and hands a request function to SFTicketToToken. SFTicketToToken
 * posts the code for a ticket, exchanges the ticket for a token, saves it, starts idea-pill sync,
 * then closes the window through LoginBaseWindowController and sends btnCancelWindow and
 * LoginValvodexSuccess.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Common;
using IxdaLia.Framework.Network;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using ConfigSettings = IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.UICommon;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;

namespace IxdaLia.SettingView.ValvodexView.AlvemexOtherLogin
{
    /// <summary>
    /// LoginBaseWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LoginBaseWindow : Window
    {
        public LoginBaseWindow(string url)
        {
            InitializeComponent();
            _url = url;
            Unloaded += LoginBaseWindow_Unloaded;
            Loaded += LoginBaseWindow_Loaded;
            // Registered here and removed on Unloaded, so any sender of CancelLoginBaseWindow
            // closes this window until it unloads.
            Messenger.Default.Register<object>(this, "CancelLoginBaseWindow", CancelLoginBaseWindow);
        }

        private string _url = string.Empty;

        private void LoginBaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // An empty or blank URL leaves the browser area with no page.
            if (string.IsNullOrWhiteSpace(this._url))
            {
                return;
            }

            // The handler is attached before Navigate is called, so every navigation, the first
            // included, passes through Wb_Navigating.
            WebPageViewer viewer = new WebPageViewer(this._webBrowserPlacementTarget);
            WebBrowser wb = viewer.WebBrowser;
            wb.Navigating += Wb_Navigating;
            wb.Navigate(new Uri(this._url));
        }

        private void LoginBaseWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister<object>(this, "CancelLoginBaseWindow", CancelLoginBaseWindow);
        }

        private void CancelLoginBaseWindow(object obj)
        {
            this.Close();
        }


        private void Window_MouseLeftButtonDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // DragMove throws unless the left button is down, hence the check.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }

        private void closeBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Request body for the ticket call; Json.NET writes the property names as they stand,
        /// giving client_id and code keys.
        /// </summary>
        public class TicketBody
        {
            public TicketBody(string _code, string _client_id)
            {
                code = _code;
                client_id = _client_id;
            }
            public string client_id { get; set; }

            public string code { get; set; }

            public string GetJson()
            {
                return JsonConvert.SerializeObject(this);
            }
        }
        /// <summary>
        /// Shape of the ticket response: errno plus a data object holding the ticket, its ttl and a
        /// secret that the token exchange also takes.
        /// </summary>
        public class Ticke
        {
            public int errno
            {
                get;
                set;
            }
            public TickeData data
            {
                get;
                set;
            }
            public Ticke()
            {
            }
        }
        public class TickeData
        {
            public string ticket
            {
                get;
                set;
            }

            public int ttl
            {
                get;
                set;
            }
            public string secret
            {
                get;
                set;
            }
        }

        /// <summary>
        // 向服务端发送Post请求——通道ticket
        // Code：是URL中返回的Code参数值
        // client_id：是第三方客户端的ID
        /// </summary>
        /// <param name="code"></param>
        /// <param name="client_id"></param>
        /// <returns></returns>
        private string SFPlatformLogin(string platform, string code, string client_id)
        {
            // Builds a JSON POST to the platform's ticket endpoint with a DeviceId header from
            // ValvodexService; for example, platform qq targets .../v2/oauth/qq/ticket.
            RequestInfo requestInfo = new RequestInfo();
            requestInfo.url = $"https://api-account.vendor.example/v2/oauth/{platform}/ticket";
            requestInfo.method = SFRequestMethod.POST;
            requestInfo.contentType = "application/json; charset=UTF-8";
            requestInfo.Host = "api-account.vendor.example";
            requestInfo.headers = new Dictionary<string, string>();
            requestInfo.headers.Add("DeviceId", ValvodexService.DeviceId);
            TicketBody body = new TicketBody(code, client_id);
            requestInfo.body = body.GetJson();

            ResponseInfo response = null;
            SFResultCode resultCode = SFHttpUtils.AddRequest(requestInfo, out response);
            // Returns the raw response text only on a success code with a response. Any other
            // outcome becomes an empty string, which SFTicketToToken treats as nothing to do.
            if (resultCode == SFResultCode.RESULTCODE_SUCCESS && response != null)
            {
                return response.response;
            }

            return string.Empty;
        }

        private void SFTicketToToken(Func<string, string> TicketResponse, string url)
        {
            string res = TicketResponse(url);
            // An empty result ends here and leaves the window open.
            if (res == null || string.IsNullOrEmpty(res))
            {
                return;
            }

            // A response containing state_code goes to NotBoundPhoneAlert, which shows the
            // login-failed prompt and closes the window instead of signing in.
            if (res.Contains("state_code"))
            {
                NotBoundPhoneAlert();
                return;
            }

            Ticke ticket = null;
            // Only text containing ticket is parsed; otherwise ticket stays null and the window is
            // closed below.
            if (res.Contains("ticket"))
            {
                ticket = JsonConvert.DeserializeObject<Ticke>(res);
            }

            if (ticket == null || ticket.data == null || String.IsNullOrEmpty(ticket.data.ticket))
            {
                this.Dispatcher.Invoke(() =>
                {
                    LoginBaseWindowController.Ins.Close();
                });
                return;
            }

            string body = string.Empty;
            // Both the ticket and its secret go into the exchange. A non-empty body is the only
            // success signal checked, and an empty one leaves the window open.
            SFNetworkAgent.Ins.GetTokenFromTicket(ticket.data.ticket, ticket.data.secret, out body);
            if (!(string.IsNullOrEmpty(body)))
            {
                // This is reached only after GetTokenFromTicket gave a non-empty body, and the
                // username is saved as empty text.
                SaveValvodexTokenSetting(string.Empty);
                ConfigSettings.SFConfigAccessor.StartIdeaPillSync();
                this.Dispatcher.Invoke(() =>
                {
                    LoginBaseWindowController.Ins.Close();
                    // btnCancelWindow closes any ValvodexWindow registered for it, and
                    // LoginValvodexSuccess tells other listeners the sign-in finished.
                    Messenger.Default.Send<object>(null, "btnCancelWindow");
                    Messenger.Default.Send<object>(null, "LoginValvodexSuccess");
                });
            }
        }

        /// <summary>
        /// Stores the token and uid that SFNetworkAgent.Ins holds at this moment, with the given
        /// username, through ValvodexTokenHelper.
        /// </summary>
        private void SaveValvodexTokenSetting(string username)
        {
            ValvodexTokenHelper helper = new ValvodexTokenHelper();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict.Add("token", SFNetworkAgent.Ins.Token);
            dict.Add("uid", SFNetworkAgent.Ins.Uid);
            dict.Add("username", username);
            helper.SaveValvodexTokenSetting(dict);
        }

        private void NotBoundPhoneAlert()
        {
            string title = Application.Current.Resources["LoginFailed"] as string;
            string content = Application.Current.Resources["LoginFailedTip"] as string;
            List<string> btnList = new List<string>() { Application.Current.Resources["Confrim"] as string, Application.Current.Resources["Cancel"] as string };
            // The box is owned by the controller's current window and centered on it. Only OK
            // opens the account login page in the default browser, and the window closes whichever
            // button is chosen.
            MessageBoxResult pResult = SFMessageBoxEx.Show(LoginBaseWindowController.Ins.Sw, content, title, MessageBoxButton.OKCancel, Visibility.Visible, btnList, MessageBoxImage.None, WindowStartupLocation.CenterOwner);
            if (pResult == MessageBoxResult.OK)
            {
                Process.Start("https://account.vendor.example/#/v2/login");
            }
            this.Dispatcher.Invoke(() =>
            {
                LoginBaseWindowController.Ins.Close();
            });
        }

        private void Wb_Navigating(object sender, System.Windows.Navigation.NavigatingCancelEventArgs e)
        {
            // The three callback patterns are tested in turn, and the first match runs its
            // exchange and returns. Any other address is left to navigate normally.
            var absoluteUri = e.Uri.ToString();
            if (absoluteUri.Contains("qq?code="))
            {
                Func<string, string> QQFunc = (url) =>
                {
                    // Takes the text between the first '=' and the next '&':
                    // .../qq?code=abc&state=1 gives abc.
                    var code = url.Split('=')[1].Split('&')[0];
                    return SFPlatformLogin("qq", code, CommonField.ClientQQID);
                };

                SFTicketToToken(QQFunc, absoluteUri);
                return;
            }

            if (absoluteUri.Contains("https://account.vendor.example/v2/oauth/callback/weibo?"))
            {
                Func<string, string> wbFunc = (url) =>
                {
                    // Takes everything after the first code=, so .../weibo?code=abc&state=1 gives
                    // abc&state=1.
                    int index = url.IndexOf("code=");
                    string code = url.Substring(index + 5);
                    return SFPlatformLogin("weibo", code, CommonField.ClientWeiboID);
                };

                SFTicketToToken(wbFunc, absoluteUri);
                return;
            }

            if (absoluteUri.Contains("https://account.vendor.example/v2/oauth/callback/wechat?"))
            {
                Func<string, string> wxFunc = (url) =>
                {
                    // Same split as QQ: the text after the first '=' up to the next '&'.
                    var code = url.Split('=')[1].Split('&')[0];
                    return SFPlatformLogin("wechat", code, CommonField.ClientWechatID);
                };

                SFTicketToToken(wxFunc, absoluteUri);
                return;
            }
        }
    }
}
