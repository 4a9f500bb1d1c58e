/*
 * View model for the shared-pills invitation settings page. User actions (invite, accept, reject,
 * cancel, remark, toggle the accept switch) go to IdeaPillShareController.Ins, and the bindable
 * state changes when IdeaPillsShareModel.Ins raises the matching callback, not when the request is
 * sent. The constructor subscribes six handlers on that shared model, and CleanEvents removes the
 * same six. InitShareStatus resets the list and switch, then requests both from a background task,
 * and the replies arrive through the callbacks. Server errors are turned into localized text
 * through CallbackErrorDic, which is filled lazily on the first error.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using IxdaLia.DataContract.Common;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.PushHub;
using IxdaLia.IdeaPills.Cloud;
using IxdaLia.UICommon;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace IxdaLia.Detector.SettingView.IdeaPillsShared
{
    public class IdeaPillsSharedViewModel : ViewModelBase
    {
        /// <summary>
        /// The owning view; its Dispatcher is used to rebuild the invite list on the UI thread.
        /// </summary>
        private IdeaPillsSharedView _curUI;
        private ObservableCollection<SharedIdeaPillInviteEntity> _invitionList = new ObservableCollection<SharedIdeaPillInviteEntity>();
        private SharedIdeaPillInviteEntity _selectedItem;
        /// <summary>
        /// Backing value for the accept-invitation switch; reset to false on init, when offline,
        /// and whenever a switch reply is missing or not a bool.
        /// </summary>
        private bool _isAllowAcceptInvition;

        private string _inviteError=string.Empty;
        /// <summary>
        /// Starts as true, so phone-number validation and the phone wording in the alias-not-found
        /// message apply until the view sets it to false.
        /// </summary>
        private bool _isPhoneAccout=true;

        /// <summary>
        /// Maps server error codes to localized messages. It stays empty until the first error
        /// callback calls SetCallBackErrorDictionary, and lookups compare each key's numeric value
        /// as text with the parsed error message.
        /// </summary>
        private ConcurrentDictionary<IdeaPillServerErrorStatusEnums, string> CallbackErrorDic = new ConcurrentDictionary<IdeaPillServerErrorStatusEnums, string>();
        public IdeaPillsSharedViewModel(IdeaPillsSharedView curUI)
        {
            this._curUI = curUI;
            IdeaPillsShareModel.Ins.StartInviteCallback += ShareModel_StartInviteCallback;
            IdeaPillsShareModel.Ins.ListInviteCallback += ShareModel_ListInviteCallback;
            IdeaPillsShareModel.Ins.GetInviteSwitchCallback += ShareModel_GetInviteSwitchCallback;
            IdeaPillsShareModel.Ins.SetInviteSwitchCallback += ShareModel_SetInviteSwitchCallback;
            IdeaPillsShareModel.Ins.CancelShareGlobalCallback += ShareModel_CancelShareGlobalCallback;
            IdeaPillsShareModel.Ins.IdeaPillsErrorCallback += Ins_IdeaPillsErrorCallback;
            // The command passes the toggle's requested value to allowAcceptInvitionCommand.
            AllowAcceptInvitionCommand = new RelayCommand<bool>(allowAcceptInvitionCommand,false);
        }

        /// <summary>
        /// The model is shared, so any handler left attached would keep updating this instance
        /// after the view is gone.
        /// </summary>
        public void CleanEvents() 
        {
            IdeaPillsShareModel.Ins.StartInviteCallback -= ShareModel_StartInviteCallback;
            IdeaPillsShareModel.Ins.ListInviteCallback -= ShareModel_ListInviteCallback;
            IdeaPillsShareModel.Ins.GetInviteSwitchCallback -= ShareModel_GetInviteSwitchCallback;
            IdeaPillsShareModel.Ins.SetInviteSwitchCallback -= ShareModel_SetInviteSwitchCallback;
            IdeaPillsShareModel.Ins.CancelShareGlobalCallback -= ShareModel_CancelShareGlobalCallback;
            IdeaPillsShareModel.Ins.IdeaPillsErrorCallback -= Ins_IdeaPillsErrorCallback;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitShareStatus() 
        {
            IdeaPillsInvitionList.Clear();
            IsAllowAcceptInvition = false;
            // Runs off the UI thread. Results come back only through GetInviteSwitchCallback and
            // ListInviteCallback; when offline nothing is requested, so the list stays empty and
            // the switch stays off.
            Task.Factory.StartNew(() => {
                if (Microsoft32.IsConnectedInternet)
                {
                    IdeaPillShareController.Ins.GetInviteSwitch();
                    IdeaPillShareController.Ins.ListInvites();
                }     
            });
        }
        public ObservableCollection<SharedIdeaPillInviteEntity> IdeaPillsInvitionList
        {
            get { return _invitionList; }
            set {_invitionList = value;RaisePropertyChanged("IdeaPillsInvitionList"); }
        }
        public SharedIdeaPillInviteEntity SelectedItem 
        {
            get { return _selectedItem; }
            set 
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    RaisePropertyChanged("SelectedItem");
                }
            }
        }
        /// <summary>
        /// 是否允许接受邀请
        /// </summary>
        public bool IsAllowAcceptInvition 
        {
            get { return _isAllowAcceptInvition; }
            set {
                // There is no equality check, so every set raises PropertyChanged. A bound toggle
                // is therefore pushed back to the stored value even when it is unchanged.
                _isAllowAcceptInvition = value;
                RaisePropertyChanged("IsAllowAcceptInvition");
            }
        }
        /// <summary>
        /// 邀请错误提示
        /// </summary>
        public string InviteError
        {
            get { return _inviteError; }
            set
            {
                if (_inviteError != value)
                {
                    _inviteError = value;
                    RaisePropertyChanged("InviteError");
                }
            }
        }

        /// <summary>
        /// 是否是手机账号
        /// </summary>
        public bool IsPhoneAccout
        {
            get { return _isPhoneAccout; }
            set
            {
                if (_isPhoneAccout != value)
                {
                    _isPhoneAccout = value;
                    RaisePropertyChanged("IsPhoneAccout");
                   
                    var defValue = string.Empty;
                    // The alias-not-found text embeds the account type, so it is rebuilt only if
                    // the table already holds it. If the table is still empty, it will be
                    // formatted with the current type when it is filled.
                    if (this.CallbackErrorDic.TryRemove(IdeaPillServerErrorStatusEnums.ERROR_ALIAS_NOT_FOUND, out defValue))
                    {
                        this.CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_ALIAS_NOT_FOUND, string.Format(Language("ERROR_ALIAS_NOT_FOUND"), IsPhoneAccout ? Language("PhoneNumber") : Language("Email")));
                    }
                }
            }
        }

        /// <summary>
        /// 发起邀请
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool InviteCommand(string account) 
        {
            try
            {
                // Any exception is only logged, and true is returned either way. InviteError is
                // cleared only when StartInvite does not throw, and the new entry is added later
                // by StartInviteCallback.
                IdeaPillShareController.Ins.StartInvite(account);
                InviteError = string.Empty;
            }
            catch(Exception e){
                Log.Message(string.Format("IdeaPillsShared InviteCommand error:{0}",e.Message));
            }
            return true;
        }

        public void AfreshInvite(long inviteeId) 
        {
            IdeaPillShareController.Ins.AfreshInvite(inviteeId);
        }

        /// <summary>
        /// 接受邀请
        /// </summary>
        /// <returns></returns>
        public bool AcceptInvitionCommand() 
        {
            // Reads SelectedItem without a null check, so a row must be selected before this runs.
            IdeaPillShareController.Ins.AcceptInvition(SelectedItem.Inviter.Id,SelectedItem.Id);
            return true;
        }
        /// <summary>
        /// 拒绝邀请
        /// </summary>
        /// <returns></returns>
        public bool RejectInvitionCommand() 
        {
            IdeaPillShareController.Ins.RejectInvition(SelectedItem.Inviter.Id, SelectedItem.Id);
            return true;
        }
        /// <summary>
        /// 取消邀请
        /// </summary>
        /// <returns></returns>
        public bool CancelInvitionCommand()
        {
            // Cancelling a pending invitation and cancelling an active share send the same
            // request, with inviter id, invitee id and invite id.
            IdeaPillShareController.Ins.CancelShareRelationShip(SelectedItem.Inviter.Id, SelectedItem.Invitee.Id, SelectedItem.Id);
            return true;
        }
        /// <summary>
        /// 取消共享
        /// </summary>
        /// <returns></returns>
        public bool CancelSharedCommand() 
        {
            IdeaPillShareController.Ins.CancelShareRelationShip(SelectedItem.Inviter.Id, SelectedItem.Invitee.Id, SelectedItem.Id);
            return true;
        }

        public void Remark(string remark) 
        {
            if (SelectedItem == null)
                return;
            var inviteeId = (int)SelectedItem.Invitee.Id;
            var inviterId = (int)SelectedItem.Inviter.Id;
            // SelfId is text, so the inviter id is compared as a string. If the current user is
            // the inviter, the new remark is passed beside the inviter id and the stored
            // InviteeRemark is resent. Otherwise the new remark is passed beside the invitee id
            // and InviterRemark is resent.
            if (SelectedItem.SelfId == inviterId.ToString())
            {
                IdeaPillShareController.Ins.SetFriendRemark(inviteeId, SelectedItem.InviteeRemark, (int)SelectedItem.Inviter.Id, remark);
            }
            else
            {
                IdeaPillShareController.Ins.SetFriendRemark(inviteeId, remark, (int)SelectedItem.Inviter.Id, SelectedItem.InviterRemark);
            }
        }
        /// <summary>
        /// 是否允许接受邀请
        /// </summary>
        public RelayCommand<bool> AllowAcceptInvitionCommand { get; set; }
        /// <summary>
        /// Online, only the request is sent, and the switch changes once SetInviteSwitchCallback
        /// answers. Offline, the switch is forced off and a connect-network prompt is shown.
        /// </summary>
        public void allowAcceptInvitionCommand(bool allowShareInvite)
        {
            if (Microsoft32.IsConnectedInternet)
            {
                IdeaPillShareController.Ins.SetInviteSwitch(allowShareInvite);
            }
            else
            {
                IsAllowAcceptInvition = false;
                SFMessageBox.Show(Application.Current.MainWindow, (Application.Current.Resources["ConnectNetwork"] as string), "", true);
            }
        }
        /// <summary>
        /// 是否账号格式正确
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public bool IsAccountAvailable(string account,bool isChina)
        {
            // Checks the account against the current account type. On failure it sets InviteError;
            // success does not clear it, because InviteCommand does that.
            if (IsPhoneAccout)
            {
                var isPhoneFormatCorrect = FormatValidation.VerifyPhoneFormat(account, isChina);
                if (!isPhoneFormatCorrect || string.IsNullOrEmpty(account))
                {
                    InviteError = Language("PhoneNumberFormatError");                   
                }
                return isPhoneFormatCorrect;
            }
            else
            {
                var isEmailFormatCorrect = FormatValidation.VerifyEmailFormat(account);
                if (!isEmailFormatCorrect || string.IsNullOrEmpty(account))
                {
                    InviteError = Language("EmailFormatError");
                }
                return isEmailFormatCorrect;
            }
        }
        #region  回调方法
        private void ShareModel_StartInviteCallback(object args)
        {
            // A payload of any other type, including null, is ignored.
            var entity = args as SharedIdeaPillInviteEntity;
            if (entity != null)
                this.IdeaPillsInvitionList.Add(entity);         
        }

        private void ShareModel_ListInviteCallback(object args)
        {
            var invitionList = args as List<SharedIdeaPillInviteEntity>;

            // Invoke waits until the rebuild has run on the UI thread, where the bound collection
            // is updated.
            _curUI.Dispatcher.Invoke(() => 
            {
                IdeaPillsInvitionList.Clear();
                if (invitionList != null)
                {
                    // Removes invitations this user received and refused: the invitee id, as text,
                    // equals SelfId and RelationShipDisplay equals the localized "Refuse" text.
                    // ToList takes a snapshot of the matches, so removing them from the received
                    // list does not disturb the loop.
                    foreach (var item in invitionList.Where(c => c.SelfId == c.Invitee.Id.ToString() && c.RelationShipDisplay == Language("Refuse")).ToList())
                    {
                        invitionList.Remove(item);
                    }

                    for (int i = 0; i < invitionList.Count; i++)
                    {
                        IdeaPillsInvitionList.Add(invitionList[i]);
                    }
                }
            });
        }

        private void ShareModel_CancelShareGlobalCallback(object args)
        {
            // After any share cancellation, the whole list is requested again and then replaced by
            // ListInviteCallback.
            IdeaPillShareController.Ins.ListInvites();
        }

        private void Ins_IdeaPillsErrorCallback(object args)
        {
            // The table is filled on the first error only. Later account-type changes rewrite just
            // the alias-not-found entry.
            if (CallbackErrorDic.Count() == 0)            
                SetCallBackErrorDictionary();
            var message = string.Empty;
            if (args != null)
            {
                message = args.ToString();
                // Takes the quoted text after "Detail=", without what follows it.
                // Example: `Status(StatusCode="NotFound", Detail="1001", DebugException="...")`
                // becomes `1001`. Text without "Detail=" is kept whole, less its quotes.
                var index = message.IndexOf("Detail=\"");
                if (index >= 0)
                    message = message.Substring(index + "Detail=\"".Length).Split('"')[0];
                message = message.Replace("\"", "").Trim();
            }
           
            // A protocol-time error raises the cloud data-wiped notification instead of showing a
            // message box.
            if (message == ((int)IdeaPillServerErrorStatusEnums.ERROR_INVALID_PROTOCOL_TIME).ToString())
            {
                IdeaPillsPushHub.CloudWipedDataNotification();
                return;
            }
            // These two connection-failure texts, compared without case, become the localized
            // InternetError text. That text matches no code in the lookup below, so it is shown as
            // it is.
            if (message.ToLower() == "connect failed" || message.ToLower() == "failed to connect to all addresses")
            {
                message = Language("InternetError");
            }
            // If the message is the decimal value of a code in the table, it is replaced by that
            // code's localized text. Otherwise the parsed text is shown as it is.
            var selectedItem = CallbackErrorDic.Where(c => ((int)c.Key).ToString() == message).ToList();
            if (selectedItem.Count > 0)
            {
                message = selectedItem.FirstOrDefault().Value;
            }
            // A null argument, an empty detail, or a resource lookup that yields null shows
            // nothing.
            if (string.IsNullOrEmpty(message))
                return;

            var caption = Language("Alert");
            SFMessageBox.Show(Application.Current.MainWindow, message, caption, true);
        }
        /// <summary>
        /// 查询是否允许邀请
        /// </summary>
        /// <param name="args"></param>
        private void ShareModel_GetInviteSwitchCallback(object args)
        {   
            // A non-bool or null payload becomes null here and is treated as false.
            var isAllowAcceptInvitation = args as bool?;
            if (isAllowAcceptInvitation == true)
            {
                this.IsAllowAcceptInvition = true;
            }
            else 
            {
                this.IsAllowAcceptInvition = false;
            }
        }
        /// <summary>
        /// 是否允许邀请
        /// </summary>
        /// <param name="args"></param>
        private void ShareModel_SetInviteSwitchCallback(object args)
        {
            // A null reply turns the switch off. Any other reply makes the code read the switch
            // back from the server, and GetInviteSwitchCallback then applies the stored value
            // rather than the requested one.
            if (args == null)
            {
                this.IsAllowAcceptInvition = false;
                return;
            }
            IdeaPillShareController.Ins.GetInviteSwitch();
        }
        #endregion

        /// <summary>
        /// TryAdd skips keys already present, so a repeated call changes nothing. The
        /// alias-not-found message is formatted with the account type current at fill time.
        /// </summary>
        private void SetCallBackErrorDictionary()
        {
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_UNDEFINED, Language("ERROR_UNDEFINED"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_INVALID_ARGUMENT, Language("ERROR_INVALID_ARGUMENT"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_INVALID_APP_VERSION, Language("ERROR_INVALID_APP_VERSION"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_APP_VERSION_TOO_LOW, Language("ERROR_APP_VERSION_TOO_LOW"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_INVALID_PROTOCOL_TIME, Language("ERROR_INVALID_PROTOCOL_TIME"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_INVALID_REGISTRATION_TOKEN, Language("ERROR_INVALID_REGISTRATION_TOKEN"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SYNC_IN_PROGRESS, Language("ERROR_SYNC_IN_PROGRESS"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SYNC_VERSION_CONFLICT, Language("ERROR_SYNC_VERSION_CONFLICT"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_STORAGE_FULL, Language("ERROR_STORAGE_FULL"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_WIPE_IN_PROGRESS, Language("ERROR_WIPE_IN_PROGRESS"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_NOT_FOUND, Language("ERROR_NOT_FOUND"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_TOO_MANY_REQUESTS, Language("ERROR_TOO_MANY_REQUESTS"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_PERMISSION_DENIED, Language("ERROR_PERMISSION_DENIED"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_UNAUTHENTICATED, Language("ERROR_UNAUTHENTICATED"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SERVER_ERROR, Language("ERROR_SERVER_ERROR"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_ALIAS_NOT_FOUND, string.Format(Language("ERROR_ALIAS_NOT_FOUND"), IsPhoneAccout ? Language("PhoneNumber") : Language("Email")));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_UNABLE_INVITE_YOURSELF, Language("ERROR_UNABLE_INVITE_YOURSELF"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_INVITE_DISABLED, Language("ERROR_SHARE_INVITE_DISABLED"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_INVITE_QUOTA_EXCEEDED, Language("ERROR_SHARE_INVITE_QUOTA_EXCEEDED"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_INVITE_NOT_EXISTS, Language("ERROR_SHARE_INVITE_NOT_EXISTS"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_INVITE_STATUS_NOT_APPLICABLE, Language("ERROR_SHARE_INVITE_STATUS_NOT_APPLICABLE"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_INVITE_CANCEL_IN_PROGRESS, Language("ERROR_SHARE_INVITE_CANCEL_IN_PROGRESS"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_NOT_EXISTS, Language("ERROR_SHARE_NOT_EXISTS"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_STATUS_NOT_APPLICABLE, Language("ERROR_SHARE_STATUS_NOT_APPLICABLE"));
            CallbackErrorDic.TryAdd(IdeaPillServerErrorStatusEnums.ERROR_SHARE_PARTICIPANT_NOT_ALLOWED, Language("ERROR_SHARE_PARTICIPANT_NOT_ALLOWED"));
        }

        /// <summary>
        /// Returns null when the key is missing or the resource is not a string.
        /// </summary>
        private string Language(string filed)
        {
            return Application.Current.Resources[filed] as string;
        }
    }
}
