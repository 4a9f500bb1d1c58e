/*
 * View model for the cloud sync settings view. It exposes a sync toggle stored through
 * SFConfigAccessor, status and last-sync texts, the user's avatar, name and phone, and a command
 * that opens an account page. The constructor subscribes to two IdeaPillSyncController events and
 * Cleanup removes them, so Cleanup must run when the view model is discarded. Reading
 * IsIdeaPillSyncChecked reloads the stored flag and rewrites the status texts. Setting it needs an
 * internet connection and, to turn it on, a confirmation dialog. userInfo is the JSON shape that
 * SetUserInfoView reads.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Common;
using IxdaLia.DataContract.Common;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.UICommon;
using IxdaLia.IdeaPills.Cloud;
using Newtonsoft.Json;
using System;
using System.Windows;

namespace IxdaLia.TPassword.UI.SyncView
{
    public class ValvodexSyncSettingViewModel : ViewModelBase
    {
        bool _isIdeaPillSyncChecked;
        string _ideaPillSyncStatusText = Application.Current.Resources["NoStartSync"] as string;
        string _ideaPillSyncLastTime = "";
        /// <summary>
        /// Default portrait, kept unless the service returns a non-empty avatar_url.
        /// </summary>
        string _userImage = "pack://application:,,,/IxdaLia.Resources;component/Image/valvodex/portrait.png";
        string _userName;
        string _userPhone;
        RelayCommand _changeUserInfoCommand;

        public ValvodexSyncSettingViewModel()
        {
            IdeaPillSyncController.Ins.NotifyCloudSyncDataStarted += Ins_NotifyCloudSyncDataStarted;
            IdeaPillSyncController.Ins.NotifyCloudSyncDataChanged += Ins_NotifyCloudSyncDataChanged;
        }

        /// <summary>
        /// Reading IsIdeaPillSyncChecked here already refreshes the texts. When sync is on, they
        /// are then overwritten with the in-progress text and an empty last time.
        /// </summary>
        void Ins_NotifyCloudSyncDataStarted(object sender, EventArgs e)
        {
            if (IsIdeaPillSyncChecked)
            {
                IdeaPillSyncStatusText = Application.Current.Resources["IdeaPillSyncInProgress"] as string;
                IdeaPillSyncLastTime = "";
            }
        }

        void Ins_NotifyCloudSyncDataChanged(object sender, EventArgs e)
        {
            if(IsIdeaPillSyncChecked)
            {
                ShowIdeaPillSyncCount();
            }
        }

        public override void Cleanup()
        {
            base.Cleanup();
            IdeaPillSyncController.Ins.NotifyCloudSyncDataStarted -= Ins_NotifyCloudSyncDataStarted;
            IdeaPillSyncController.Ins.NotifyCloudSyncDataChanged -= Ins_NotifyCloudSyncDataChanged;
        }

        public void SetUserInfoView()
        {
            ValvodexService valvodexService = new ValvodexService();
            string userInfoResult = valvodexService.GetValvodexUserImage();
            // A null or empty result leaves uinfo null, which leaves the default
            // portrait and empty name and phone.
            userInfo uinfo = String.IsNullOrEmpty(userInfoResult) ? null : JsonConvert.DeserializeObject<userInfo>(userInfoResult);
            if (uinfo != null)
            {
                if (!String.IsNullOrEmpty(uinfo.avatar_url))
                {
                    UserImage = uinfo.avatar_url;
                }
                UserName = uinfo.nick_name;
                UserPhone = uinfo.cellphone;
            }
        }

        /// <summary>
        /// While syncing, shows the in-progress text. Otherwise the SyncCount format is filled with
        /// the total. The last-time text is only set when the count is above 0, so with 0 it keeps
        /// its previous value. Example: count 5 and no stored time give the SyncTime resource
        /// followed by DateTime.Now as a string.
        /// </summary>
        private void ShowIdeaPillSyncCount()
        {
            if(IdeaPillSyncController.Ins.IsSyncing)
            {
                IdeaPillSyncStatusText = Application.Current.Resources["IdeaPillSyncInProgress"] as string;
                IdeaPillSyncLastTime = "";
            }
            else
            {
                uint count = IdeaPillSyncController.Ins.GetTotalSyncCount();
                IdeaPillSyncStatusText = string.Format(Application.Current.Resources["SyncCount"] as string, count);
                if (count > 0)
                {
                    string lastSyncTime = IdeaPillSyncController.Ins.GetLastSyncTime();
                    if(string.IsNullOrEmpty(lastSyncTime))
                    {
                        lastSyncTime = DateTime.Now.ToString();
                    }
                    IdeaPillSyncLastTime = (Application.Current.Resources["SyncTime"] as string) + lastSyncTime;
                }                
            }
        }

        /// <summary>
        /// Each read loads the stored setting and rewrites IdeaPillSyncStatusText and
        /// IdeaPillSyncLastTime, which raises PropertyChanged for both.
        /// </summary>
        public bool IsIdeaPillSyncChecked
        {
            get
            {
                _isIdeaPillSyncChecked = SFConfigAccessor.IdeaPillSync();
                if (!_isIdeaPillSyncChecked)
                {
                    IdeaPillSyncStatusText = Application.Current.Resources["NoStartSync"] as string;
                    IdeaPillSyncLastTime = string.Empty;
                }
                else
                {
                    ShowIdeaPillSyncCount();
                }
                return _isIdeaPillSyncChecked;
            }
            set
            {
                // With no internet connection, a message box is shown and nothing is stored or
                // raised.
                if (!Microsoft32.IsConnectedInternet)
                {
                    SFMessageBox.Show(Application.Current.MainWindow, Application.Current.Resources["ConnectNetwork"] as string, "", true);
                    return;
                }
                // Only a real change acts. Turning sync off needs no confirmation; turning it on
                // returns early if the user cancels.
                if (_isIdeaPillSyncChecked != value)
                {
                    if(value)
                    {
                        if(!IsOpenPillSync())
                        {
                            return;
                        }
                    }
                    // The field and the stored config are updated before PropertyChanged is
                    // raised.
                    _isIdeaPillSyncChecked = value;
                    SFConfigAccessor.SetIdeaPillSync(value);
                    RaisePropertyChanged("IsIdeaPillSyncChecked");
                }
            }
        }

        /// <summary>
        /// Shows the beta alert with custom button texts. Any result other than Cancel counts as
        /// consent.
        /// </summary>
        private bool IsOpenPillSync()
        {
            string alertMessage = string.Format(Application.Current.Resources["BetaAyncAlertMessage"] as string);
            string alert = Application.Current.Resources["Alert"] as string;
            string openAync = Application.Current.Resources["OpenAync"] as string;
            string cancel = Application.Current.Resources["Cancel"] as string;

            MessageBoxResult result = SFMessageBoxEx.Show(null, alertMessage, alert, MessageBoxButton.OKCancel, new System.Collections.Generic.List<string> { openAync, cancel }, MessageBoxImage.None, WindowStartupLocation.CenterScreen);
            if (result != MessageBoxResult.Cancel)
            {
                return true;
            }
            return false;
        }

        public string IdeaPillSyncStatusText
        {
            get
            {
                return _ideaPillSyncStatusText;
            }
            set
            {
                _ideaPillSyncStatusText = value;
                RaisePropertyChanged("IdeaPillSyncStatusText");
            }
        }

        public string IdeaPillSyncLastTime
        {
            get
            {
                return _ideaPillSyncLastTime;
            }
            set
            {
                _ideaPillSyncLastTime = value;
                RaisePropertyChanged("IdeaPillSyncLastTime");
            }
        }

        public string UserImage
        {
            get
            {
                return _userImage;
            }
            set
            {
                _userImage = value;
                RaisePropertyChanged("UserImage");
            }
        }

        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                RaisePropertyChanged("UserName");
            }
        }

        public string UserPhone
        {
            get
            {
                return _userPhone;
            }
            set
            {
                _userPhone = value;
                RaisePropertyChanged("UserPhone");
            }
        }

        /// <summary>
        /// Built once and cached. Any exception from starting the browser is caught and ignored.
        /// </summary>
        public RelayCommand ChangeUserInfoCommand
        {
            get
            {
                if (_changeUserInfoCommand == null)
                {
                    _changeUserInfoCommand = new RelayCommand(() =>
                    {
                        try
                        {
                            System.Diagnostics.Process.Start("http://store.example/account/#/information");
                        }
                        catch { }
                    });
                }
                return _changeUserInfoCommand;
            }
        }
    }

    /// <summary>
    /// Property names match the JSON keys, so Json.NET fills them without attributes. Only
    /// avatar_url, nick_name and cellphone are read above.
    /// </summary>
    public class userInfo
    {
        public string openid { get; set; }
        public string avatar_key { get; set; }
        public string avatar_url { get; set; }
        public string nick_name { get; set; }
        public string uid { get; set; }
        public string email { get; set; }
        public string cellphone { get; set; }
    }
}
