/*
 * Connects phone discovery and connection to the main window through one singleton created during
 * type initialization. Its constructor subscribes to Wi-Fi changes, a negotiation scheduler for
 * USB and Wi-Fi, remote receiver events and push-hub notifications, and forwards each to views or
 * to its own events. Handlers that touch the window rely on Load having set it first. Connect
 * requests run on thread-pool tasks that share one static lock and return early once a default
 * remote client exists. UI work goes through the window's dispatcher, either blocking with Invoke
 * or queued with BeginInvoke.
 */
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.DataContract.CommonUtils;
using IxdaLia.SFCommunicator;
using IxdaLia.SettingView;
using IxdaLia.SettingView.IdeaPills;
using IxdaLia.UICommon;
using IxdaLia.UICommon.Message;
using IxdaLia.WifiScan;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using IxdaLia.Infrastructure;
using IxdaLia.Common;
using System.Windows;
using IxdaLia.Modules.Intro;
using IxdaLia.Communicator.Common;
using IxdaLia.DataContract.App;
using IxdaLia.Framework.Network;
using IxdaLia.SettingView.ValvodexView;
using IxdaLia.Infrastructure.PushHub;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.Communicator.Data;
using IxdaLia.ContextMenus;


namespace IxdaLia.UIDetector
{
    /// <summary>
    ///  The UI detector for the phone connection
    /// </summary>
    public class SFUIDetector
    {
        #region Private Data Member

        /// <summary>
        /// Assigned only in Load. Handlers that reach the UI dereference it, so they depend on Load
        /// having run.
        /// </summary>
        private NewMainWindow win;

        private WifiDetector wifiListener;
        /// <summary>
        /// Cached delegates, built on the first call of their getters and then reused.
        /// </summary>
        private RaiseWifiStateChange _GetRaiseWifiStateChangeHandler = null;
        private UIPhoneDeviceChanged _GetUIPhoneDeviceChangedHandler = null;
        /// <summary>
        /// The first call binds the delegate to the view it receives. Later calls return that same
        /// delegate and ignore their argument, so a second view is never wired.
        /// </summary>
        public RaiseWifiStateChange GetRaiseWifiStateChangeHandler(IntroWifiView introWifiView)
        {
            if (_GetRaiseWifiStateChangeHandler == null)
            {
                _GetRaiseWifiStateChangeHandler = (bool connState, string ssdid) =>
                {
                    introWifiView.NetWorkStateChanged(connState, ssdid);
                };
            }
            return _GetRaiseWifiStateChangeHandler;
        }
        /// <summary>
        /// Raised from WifiStateChangedHandle. Subscriber exceptions are caught and logged there.
        /// </summary>
        internal event RaiseWifiStateChange WifiStateChanged;

        /// <summary>
        /// Created in the constructor and shared with the scanner. Remote clients it reports arrive
        /// in ReceiveRemoteClient.
        /// </summary>
        private UICallback uiCallback;
        private SFUIErrorHandler _sfUIErrorHandler;

        private ClientScanner clientScanner;
        private NegotiateScheduler negotiateScheduler;

        /// <summary>
        /// UIOneDeviceFoundHandler is raised on the dispatcher. UIOneEndSearchHandler gets a serial
        /// number when a search ends, and null right after a USB or Wi-Fi connect task is queued.
        /// </summary>
        internal event MainPageSearchConnectHandler UIOneDeviceFoundHandler;
        internal event MainPageSearchConnectHandler UIOneEndSearchHandler;
        internal Action UIOneStartSearchHandler;

        /// <summary>
        /// Raised when the detector asks this instance to show its window.
        /// </summary>
        internal event Action DetectorEvent
        {
            // Both accessors forward to the scheduler. They work because the constructor creates
            // the scheduler before the instance is published.
            add { negotiateScheduler.ShowWindowRequested += value; }
            remove { negotiateScheduler.ShowWindowRequested -= value; }
        }

        /// <summary>
        /// The handler gets the serial number of a phone that was unplugged and stayed so.
        /// </summary>
        internal void SetConnectStateChangedHandler(Action<string> handler)
        {
            negotiateScheduler.SetConnectStateChangedHandler(handler);
        }

        /// <summary>
        /// The handler runs when the detector reports that a requested phone restart has ended.
        /// </summary>
        internal void SetReconnectRequestDoneHandler(Action<string> handler)
        {
            negotiateScheduler.SetReconnectRequestDoneHandler(handler);
        }

        /// <summary>
        /// Built once with the type, so the private constructor runs a single time and all its
        /// subscriptions are made then.
        /// </summary>
        private static SFUIDetector _instance = new SFUIDetector();
        /// <summary>
        /// Guards the three connect paths. Each waits at most 100 ms for it, and a request that
        /// cannot take it is dropped instead of queued.
        /// </summary>
        private static object lockObj = new object();

        #endregion

        public static SFUIDetector Ins
        {
            get { return _instance; }
        }


        /// <summary>
        /// The wrapper blocks the calling thread until the view has shown the notification on the
        /// UI thread. It hands QueryQuickWificonnectionResult to the view as the callback for a
        /// quick Wi-Fi connect.
        /// </summary>
        public UIPhoneDeviceChanged GetUIPhoneDeviceChangedHandler(IntroWifiView introWifiView)
        {
            if (_GetUIPhoneDeviceChangedHandler == null)
            {
                _GetUIPhoneDeviceChangedHandler = (Dictionary<string, string> notifications) =>
                {
                    win.Dispatcher.Invoke(new Action(() =>
                    {
                        introWifiView.DisplayWifiDeviceWithNotification(notifications, QueryQuickWificonnectionResult);
                    }));
                };
            }
            return _GetUIPhoneDeviceChangedHandler;
        }


        /// <summary>
        /// Raised by ReceiveRemoteClient with a four-entry notification dictionary.
        /// </summary>
        internal event UIPhoneDeviceChanged PhoneDeviceChanged;

        #region Construction
        /// <summary>
        /// Construction
        /// </summary>
        private SFUIDetector()
        {
            Log.Message("SFUIDetector Constructor() start");

            // Created first because the scanner takes it in its constructor.
            uiCallback = new UICallback();
            clientScanner = new ClientScanner(uiCallback);

            wifiListener = WifiDetector.Ins;
            wifiListener.WifiChanged += WifiStateChangedHandle;

            // Registers ReceiveRemoteClient as the sink for remote clients found during a search.
            uiCallback.InitRemoteClientService(ReceiveRemoteClient);

            // Every scheduler callback is set here before any search can start, so scheduler
            // events always find a handler.
            negotiateScheduler = new NegotiateScheduler();
            negotiateScheduler.SetUsbConnectHandler(ConnectByUsb);
            negotiateScheduler.SetWifiConnectHandler(ConnectByWifi);
            negotiateScheduler.SetSearchEndHandler(SearchEndHandle);
            negotiateScheduler.SetDeviceFoundHandler(DeviceFoundHandle);
            negotiateScheduler.SetDeviceLostHandler(DeviceLostHandle);
            negotiateScheduler.SetErrorHandler(HandleNegotiateError);
            negotiateScheduler.SearchStarted += StartSearchHandle;

            IdeaPillsNotifiactionController.Ins.NotifyIdeaPillNvaSeletedV += IdeaPillNvaSeletedHandler;

            SFCommunicator.Receiver.Ins.PushoutPhoneV += RemotePushoutPhoneHandle;

            SFCommunicator.Receiver.Ins.CanFileOverSizeHandler += NotifyUserWhenClientConnected;
            SFCommunicator.Receiver.Ins.FileConfilictDeceision += FileConfictUserAskHandle;
            SFCommunicator.Receiver.Ins.NotifyWifideviceDettached += WifideviceDettachedNotifyHandle;
            SFCommunicator.Receiver.Ins.NotifyQuickWificonnection += QuickWificonnectionNotify;
            SFConfigAccessor.NotifyOpenSettingView += OpenValvoDexSettingView;
            IdeaPillsPushHub.CloudWipedData_Event += RemoteDataWipedNotify;
            IdeaPillsPushHub.InvalidUserToken_Event += IdeaPillsPushHub_InvalidUserToken_Event;

            // Loads the trusted-device list during construction, before any trust check runs in
            // QueryQuickWificonnectionResult.
            CommunicationDataHelper.InitTrustedDeivces();
            Log.Message("SFUIDetector Constructor() end");
        }

        /// <summary>
        /// Passes the requested view index and value straight to the settings controller.
        /// </summary>
        private void OpenValvoDexSettingView(SettingViewIndexEnums viewindex, object value)
        {
            SettingViewController.Ins.TriggerOpenValvodexEvent(viewindex, value);
        }

        #endregion

        #region Private Method

        private void StartSearchHandle()
        {
            UIOneStartSearchHandler?.Invoke();
        }
        #endregion

        #region Public Method
        
        /// <summary>
        /// Supplies the window, builds the error handler that needs it, starts the remote client
        /// service and starts the reminder timer tied to this window.
        /// </summary>
        public void Load(NewMainWindow win)
        {
            this.win = win;
            this._sfUIErrorHandler = new SFUIErrorHandler(win);
            RemoteInterface.Ins.InitClientService();

            //Idea pills remind user to maintain the connection
            IdeaPillsNotifiactionController.Ins.RunTimerToRemind(this.win);

        }

        /// <summary>
        /// Shows a USB reconnect warning from resource keys. Any exception is logged and not
        /// rethrown, so it never reaches the scheduler that called this.
        /// </summary>
        private void HandleNegotiateError()
        {
            try
            {
                _sfUIErrorHandler.SFErrorHandle(this, new IxdaLia.Core.Data.ErrorEventArgs("E_USBCONNECTWARNING", "E_USBRECONNECTHINT", "AppIcon-Warn", null));
            }
            catch (Exception e)
            {
                Log.Message("[nvG901u99Of86xfTAs]" + e.ToString());
            }
        }

        /// <summary>
        /// Runs the dialog synchronously on the UI thread and returns the choice to the receiver.
        /// Plain OK returns true. The top-right OK also stores WIFI_FILESIZE_NOTIP as TRUE and
        /// returns true. Any other choice returns false.
        /// </summary>
        private bool NotifyUserWhenClientConnected()
        {
            return win.Dispatcher.Invoke(() =>
            {
                string checkboxTitle = (System.Windows.Application.Current.Resources["IsCanRuninFileMaxSizeCheckBoxTitle"]) as string;
                string checkboxContent = (System.Windows.Application.Current.Resources["IsCanRuninFileMaxSizeCheckContent"]) as string;
                string okname = (System.Windows.Application.Current.Resources["IsCanRuninFileMaxSizeCheckBoxOKBtn"]) as string;
                string cancelname = (System.Windows.Application.Current.Resources["IsCanRuninFileMaxSizeCheckBoxCancelBtn"]) as string;
                CheckboxMsgUserDecision checkMessageDecesion = SFMessageCheckBoxEx.Show(checkboxTitle, checkboxContent, okname, cancelname);
                if (checkMessageDecesion == CheckboxMsgUserDecision.CheckBoxOK)
                {
                    return true;
                }
                if (checkMessageDecesion == CheckboxMsgUserDecision.CheckBoxRightTopOk)
                {
                    SFAppSettings.UpdateGeneralSetting(SFAppSettingKeys.WIFI_FILESIZE_NOTIP.ToString(), SFAppSettingValues.TRUE.ToString());
                    return true;
                }
                return false;
            });
        }

        /// <summary>
        /// Asks the user on the UI thread and hands the decision back to the receiving thread.
        /// </summary>
        private IxdaLia.Core.Model.UserDecision FileConfictUserAskHandle(string fileName)
        {
            return win.Dispatcher.Invoke(() =>
            {
                return FileOperationHelper.ConflictDecide(fileName);
            });
        }

        private void WifiStateChangedHandle(bool wifiState, string name)
        {
            // When Wi-Fi goes down, the client service is stopped before subscribers are told.
            if (!wifiState)
            {
                uiCallback.StopClientService();
            }
            try
            {
                this.WifiStateChanged?.Invoke(wifiState, name);
            }
            catch (Exception e)
            {
                Log.Message($"WifiState changed exception, message:[{e.Message}]  stackTrace:[{e.StackTrace}]");
            }
        }

        private void ReceiveRemoteClient(String uiType, SFRemoteClientBaseInfo rcb)
        {
            // Only the two user-name commands produce a notification. Every other command type is
            // ignored.
            if (uiType == WcfProtocolStr.CMD_Username || uiType == WcfProtocolStr.CMD_Username_Idea)
            {
                Dictionary<string, string> notifications = new Dictionary<string, string>();
                notifications.Add(Constant.WIFIStateChangeUIType, uiType);
                notifications.Add(Constant.WIFIStateChangeUIUUID, rcb.DeviceUUID);
                notifications.Add(Constant.WIFIStateChangeUIName, rcb.DeviceName);
                notifications.Add(Constant.WIFIStateChangeUIRelation, rcb.IsValvodex.ToString());
                try
                {
                    // Subscriber exceptions are logged so they do not escape into the callback
                    // that delivered the client.
                    PhoneDeviceChanged?.Invoke(notifications);
                }
                catch (Exception e)
                {
                    Log.Message($"WifiState changed exception, message:[{e.Message}]  stackTrace:[{e.StackTrace}]");
                }
            }
        }

                
        /// <summary>
        /// A failed scan start only shows a message box. The search on the callback is still
        /// started afterwards.
        /// </summary>
        public void StartScanService()
        {
            if (!clientScanner.StartScan())
            {
                SFMessageBox.Show(win, Application.Current.Resources["Message_TheWifilistener_NotConnect"].ToString(), Application.Current.Resources["Message_TheWifilistener_Title"].ToString(),false);
            }
            uiCallback.StartSearch();
        }

        /// <summary>
        /// Stops both the scanner and the callback search, mirroring StartScanService.
        /// </summary>
        public void StopScanService()
        {
            clientScanner.StopScan();
            uiCallback.StopSearch();
        }

        /// <summary>
        /// Runs on a thread-pool task and returns at once. If the lock is busy or a default client
        /// already exists, it does nothing.
        /// </summary>
        private void QueryQuickWificonnectionResult(string uuid)
        {
            Task.Run(() =>
            {
                try
                {
                    if (!Monitor.TryEnter(lockObj, 100))
                    {
                        return;
                    }
                    // have connected, no need connect by wifi
                    if (RemoteInterface.Ins.GetRemoteDefaultClient() != null)
                    {
                        return;
                    }
                    // For a phone that is not trusted, the trust view is shown when a ready client
                    // exists. The quick Wi-Fi connect below still runs whether or not the phone is
                    // trusted.
                    if (!RemoteInterface.Ins.IsPhoneTrusted(uuid))
                    {
                        var readyrcb = RemoteInterface.Ins.GetReadyRemoteClientByUUID(uuid);
                        if (readyrcb != null)
                        {
                            win.Dispatcher.Invoke(() =>
                            {
                                SFIntroTrustView trustView = new SFIntroTrustView(readyrcb, this.TrustCanceled);
                                win.CurMainView.CurIxdaLiaView = trustView;
                                win.CurMainView.SwitchView(MainViewType.Trust);
                            });
                        }
                    }
                    ConnectByQuickWifi(uuid);
                }
                finally
                {
                    // An early return after a failed TryEnter also reaches this block, so the
                    // IsEntered check stops Exit from releasing a lock this thread never took.
                    if (Monitor.IsEntered(lockObj))
                    {
                        Monitor.Exit(lockObj);
                    }
                }
            });
        }

        /// <summary>
        /// The scheduler's Wi-Fi callback. The connect runs under the shared lock on a task, like
        /// the quick Wi-Fi path.
        /// </summary>
        private void ConnectByWifi(string connstr)
        {
            Task.Run(() =>
            {
                try
                {
                    if (!Monitor.TryEnter(lockObj, 100))
                    {
                        return;
                    }
                    // have connected, no need connect by wifi
                    if (RemoteInterface.Ins.GetRemoteDefaultClient() != null)
                    {
                        return;
                    }
                    ConnectByWifiInner(connstr);

                }
                finally
                {
                    if (Monitor.IsEntered(lockObj))
                    {
                        Monitor.Exit(lockObj);
                    }
                }
            });
            // Fires as soon as the task is queued, so listeners hear the search ended before the
            // connect finishes, or even when the task returns early.
            UIOneEndSearchHandler?.Invoke(null);
        }

        /// <summary>
        /// The scheduler's USB callback, with the same lock and early-return rules as the Wi-Fi
        /// path.
        /// </summary>
        private void ConnectByUsb(string connstr)
        {
            Task.Run(() =>
            {
                try
                {
                    if (!Monitor.TryEnter(lockObj, 100))
                    {
                        return;
                    }
                    // have connected, no need to connect again
                    if (RemoteInterface.Ins.GetRemoteDefaultClient() != null)
                    {
                        return;
                    }
                    ConnectByUsbInner(connstr);
                }
                finally
                {
                    if (Monitor.IsEntered(lockObj))
                    {
                        Monitor.Exit(lockObj);
                    }
                }
            });
            // As with Wi-Fi, the end of search is signalled without waiting for the task.
            UIOneEndSearchHandler?.Invoke(null);
        }

        /// <summary>
        /// Each Inner method sets the connection type and the current client id before
        /// FinalConnect. For quick Wi-Fi that id is the uuid.
        /// </summary>
        private void ConnectByQuickWifi(string uuid)
        {
            DataSource.ConnectionType = ConnectionTypeEnum.QUICKWIFI;
            DataSource.Current.CurRemoteClientUUID = uuid;
            RemoteInterface.Ins.FinalConnect(ConnectionTypeEnum.QUICKWIFI, uuid);
        }

        /// <summary>
        /// For Wi-Fi the connection string is stored as the current client id.
        /// </summary>
        private void ConnectByWifiInner(string connstr)
        {
            DataSource.ConnectionType = ConnectionTypeEnum.WIFI;
            DataSource.Current.CurRemoteClientUUID = connstr;
            RemoteInterface.Ins.FinalConnect(ConnectionTypeEnum.WIFI, connstr);
        }

        /// <summary>
        /// USB uses the ADB connection type, and its connection string is stored as the current
        /// client id.
        /// </summary>
        private void ConnectByUsbInner(string connstr)
        {
            DataSource.ConnectionType = ConnectionTypeEnum.ADB;
            DataSource.Current.CurRemoteClientUUID = connstr;
            RemoteInterface.Ins.FinalConnect(ConnectionTypeEnum.ADB, connstr);
        }

        /// <summary>
        /// Runs when the user cancels the trust view. It cancels the pending connect, pushes the
        /// phone out, then returns to the intro view on the dispatcher.
        /// </summary>
        private void TrustCanceled(SFRemoteClientBaseInfo rcb)
        {
            RemoteInterface.Ins.CancelConnect(rcb.DeviceUUID);
            win.CurMainView.UIPushOutPhone();
            win.Dispatcher.Invoke(() =>
            {
                win.CurMainView.SwitchView(MainViewType.Intro);
            });
        }

        /// <summary>
        /// Forwards the raw window procedure parameters to the scheduler so it can react to window
        /// messages.
        /// </summary>
        public void MessageFilter(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            negotiateScheduler.HandleWindowMessage(hwnd, msg, wParam, lParam);
        }



        #region Remote event handler

        /// <summary>
        /// Pushes the phone out of the main view. It switches to the intro view only when the
        /// scheduler is not negotiating, so a negotiation that is under way keeps its current view.
        /// </summary>
        private void RemotePushoutPhoneHandle()
        {
            Log.Message("Remote push out phone");
            win.CurMainView.UIPushOutPhone();
            win.Dispatcher.Invoke(() =>
            {
                Log.Message("Push out phone, return to intro view");
                if (negotiateScheduler.GetState() != NegotiateState.Negotiating)
                {
                    win.CurMainView.SwitchView(MainViewType.Intro);
                }
            });
        }

        /// <summary>
        /// Drops the detached device from the callback's client list.
        /// </summary>
        private void WifideviceDettachedNotifyHandle(string remoteuuid)
        {
            uiCallback.RemoveClient(remoteuuid);
        }

        /// <summary>
        /// The received value is passed on as the uuid for the quick Wi-Fi query.
        /// </summary>
        private void QuickWificonnectionNotify(string ssid)
        {
            QueryQuickWificonnectionResult(ssid);
        }
        #endregion

        #endregion

        #region Hanlde device event

        /// <summary>
        /// Forwards the serial number to the end-of-search listeners.
        /// </summary>
        private void SearchEndHandle(string serialNum)
        {
            UIOneEndSearchHandler?.Invoke(serialNum);
        }

        /// <summary>
        /// Clears the current data and pushes the phone out, then shows the disconnected view on
        /// the dispatcher.
        /// </summary>
        private void DeviceLostHandle(string serialNum)
        {
            DataSource.Current.ClearContent();
            win.CurMainView.UIPushOutPhone();
            win.Dispatcher.Invoke(() =>
            {
                win.CurMainView.SwitchView(MainViewType.Disconnected);
            });
        }

        /// <summary>
        /// Clears the previous device's data before telling listeners, on the UI thread, that a new
        /// device was found.
        /// </summary>
        private void DeviceFoundHandle(string serialNum)
        {
            DataSource.Current.ClearContent();
            win.Dispatcher.Invoke(() =>
            {
                UIOneDeviceFoundHandler?.Invoke(serialNum);
            });
        }

        #endregion

        #region IdeaPillSync event

        /// <summary>
        /// Passes the idea-pill navigation selection on to the main view.
        /// </summary>
        private void IdeaPillNvaSeletedHandler()
        {
            win.CurMainView.IdeaPillsNavSeleted();
        }

        /// <summary>
        /// Queued on the dispatcher without waiting. With no stored account value, it shows a
        /// disconnection message and clears the local cache and config. Otherwise it opens the
        /// login-status-lost view.
        /// </summary>
        private void IdeaPillsPushHub_InvalidUserToken_Event(object obj)
        {
            this.win.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (String.IsNullOrEmpty(ValvodexService.GetValvodexAccountValue()))
                {
                    string Title = Application.Current.Resources["IdeaPills_Disconnected_Title"] as string;
                    string Message = Application.Current.Resources["IdeaPills_Disconnected_Message"] as string;
                    SFMessageBox.Show(null, Message, Title, true);
                    ValvodexService.ClearupValvodexCacheAndConfig();
                }
                else
                {
                    ValvodexWindow window = new ValvodexWindow();
                    window.ShowValvodexLoginStatusLostView();
                }
            }));
        }

        #endregion

        #region Cloud IdeaPills Event
        
        /// <summary>
        /// Runs only while a network token is present. It deletes the stored token, tells the user,
        /// clears the cache and config, turns sync off, and sends a message to hide the sync detail
        /// view.
        /// </summary>
        private void RemoteDataWipedNotify(object obj)
        {
            this.win.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (!string.IsNullOrEmpty(SFNetworkAgent.Ins.Token))
                {
                    //delete cache token
                    ValvodexTokenHelper token = new ValvodexTokenHelper();
                    token.DeleteValvodexTokenSetting();

                    string Title = Application.Current.Resources["IdeaPills_InvalidToken_Title"] as string;
                    string Message = Application.Current.Resources["IdeaPills_InvalidToken_Message"] as string;
                    SFMessageBox.Show(null, Message, Title, true);
                    ValvodexService.ClearupValvodexCacheAndConfig();
                    SFConfigAccessor.SetIdeaPillSync(false);
                    Messenger.Default.Send<object>(null, SFMessageTypes.HideValvodexSyncDetail);
                }
            }));
        }
        #endregion
    }
}
