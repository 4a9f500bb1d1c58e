/*
 * Keeps this client's idea pills in step with a cloud service over gRPC, through one shared
 * instance. Start waits for the network on a background thread, then calls ConnectServer to open
 * the channel, register the device and build the request metadata that every later call reuses. It
 * then subscribes to server pushes and runs a full sync. Each push and each Sync call runs a full
 * or partial pass through CheckCloudSyncStatus, one pass at a time. A 5-second timer watches the
 * network and the time since the last push, and calls ReconnectProcess, which tears the session
 * down and calls Start again.
 */
using System;
using System.Linq;
using System.Timers;
using System.Threading;
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;
using Valvodex.Cloud.Ideapills;
using Grpc.Core;
using Grpc.Core.Utils;

using IxdaLia.Infrastructure;
using IxdaLia.IdeaPills.DB;
using IxdaLia.Infrastructure.PushHub;
using IxdaLia.Infrastructure.ConfigSettings;

using IxdaLia.DataContract.Common;
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.Account;

using IxdaLia.InterfaceContract;

using IdeaPillsClient = Valvodex.Cloud.Ideapills.IdeaPills.IdeaPillsClient;

namespace IxdaLia.IdeaPills.Cloud
{
    public class IdeaPillSyncController
    {
        /// <summary>
        /// Created eagerly when the class is first used; the private constructor means Ins is the
        /// only instance, so all fields below are shared by every caller and by the timer and
        /// background tasks.
        /// </summary>
        private static IdeaPillSyncController m_ins = new IdeaPillSyncController();
        public static IdeaPillSyncController Ins
        {
            get { return m_ins; }
        }

        private IdeaPillSyncController()
        {
        }

        /// <summary>
        /// The signed-in user id, compared in CheckCloudSyncStatus with the user id stored with the
        /// last sync version to detect a change of account.
        /// </summary>
        private string m_curUid_new = "";
        public string CurrentUid { get { return m_curUid_new; } }

        /// <summary>
        /// Set when a pass finds that the stored user differs from the current one; cleared only
        /// after a full pass completes all three steps.
        /// </summary>
        private bool m_isChanged = false;
        public bool IsUserChanged { get { return m_isChanged; } }

        public event EventHandler NotifyCloudSyncDataStarted;
        public event EventHandler NotifyCloudSyncDataChanged;
        public event EventHandler NotifyStorageFull;

        public IIdeaPillServiceCallback WCFCallback { get; set; }

        private Channel m_channel;

        public Channel SyncChannel { get { return m_channel; } }

        private Metadata m_metdata;

        public Metadata Metadata { get { return m_metdata; } }

        private SyncVersion curSyncVersion;

        public SyncVersion SyncVersion { get { return curSyncVersion; } }

        /// <summary>
        /// Holds the first x-request-id seen on the push stream; it is filled only while empty and
        /// WaitTask empties it again.
        /// </summary>
        private String lastRequestId = "";

        /// <summary>
        /// True only while CheckCloudSyncStatus is running; the keepalive check reads it to avoid
        /// reconnecting in the middle of a pass.
        /// </summary>
        private Boolean m_isSyncing = false;
        public bool IsSyncing { get { return m_isSyncing; } }
        /// <summary>
        /// Gate for the whole session: set after a successful connect and subscribe, cleared by
        /// Stop, by an expired token or a user change in Sync, and by ReconnectProcess before it
        /// restarts.
        /// </summary>
        private Boolean m_syncRegisted = false;

        private String accessToken;
        private String app_version;
        private String lastServerTime;
        private String serverEndPoint;

        private System.Timers.Timer timer_NetworkKeepalive;
        /// <summary>
        /// Time of the last push message, starting at construction; CheckKeepaliveProcess
        /// reconnects when it is more than 20 minutes old.
        /// </summary>
        private DateTime dtLastSyncTime = DateTime.Now;

        /// <summary>
        /// Lock that makes sync passes started by Sync run one after another instead of at the same
        /// time.
        /// </summary>
        private static object obj_check_status = new object();

        async void WaitTask()
        {
            // Resumes once the channel leaves the Ready state; only a drop to TransientFailure or
            // Idle starts a reconnect, and other states are ignored.
            await m_channel.WaitForStateChangedAsync(ChannelState.Ready);
            if (m_channel.State == ChannelState.TransientFailure || m_channel.State == ChannelState.Idle)
            {
                Log.Message("+++ Recv Channel Close  :  " + lastRequestId);
                lastRequestId = "";
                ReconnectProcess();
            }
        }

        public void Start(String uid, String accessToken, String cloud_server, String app_version)
        {
            // Does nothing when the sync feature is switched off or a session is already
            // registered, so repeated calls do not open a second channel.
            if (!SFConfigAccessor.IdeaPillSync()) return;
            if (m_syncRegisted) return;
            Log.Message("+++ Start Login By Uid:" + uid + "  cloud_server:" + cloud_server);
            this.m_curUid_new = uid;
            // The progress handler is hooked before connecting and unhooked again if connecting
            // fails, so a failed start leaves no handler behind.
            RegisterShareProgress();

            // The connection work runs on a thread pool thread, so Start returns at once and
            // callers must not assume the session is ready when it returns.
            Task.Run(() => {
                int waitedSeconds = 0;
                Boolean isConnectNetwork = false;
                // Checks the network up to 10 times, one second apart, so an offline machine gives
                // up after about 10 seconds without connecting.
                while (true)
                {
                    if (Microsoft32.IsConnectedInternet)
                    {
                        isConnectNetwork = true;
                        break;
                    }
                    Thread.Sleep(1000);
                    ++waitedSeconds;
                    if (waitedSeconds >= 10) break;
                }

                if (!isConnectNetwork)
                {
                    Log.Message("+++ 连网后,未收到通知,连接服务器" + cloud_server + "后强行启动同步.");
                    return;
                }

                String errorStr = "";
                if (!ConnectServer(accessToken, cloud_server, app_version, out errorStr))
                {
                    bool needReturn = true;
                    // Only this specific error detail earns a second attempt after 2 seconds; any
                    // other failure ends the start at once.
                    if (errorStr == "连接掉线")
                    {
                        Thread.Sleep(2000);
                        if (!ConnectServer(accessToken, cloud_server, app_version, out errorStr))
                        {
                            needReturn = true;
                        }
                        else needReturn = false;
                    }
                    if (needReturn)
                    {
                        UnregisterShareProgress();
                        return;
                    }
                }

                // The push subscription must exist before the session is marked registered, and
                // the full sync runs only after both.
                RegisterPushMsg();

                m_syncRegisted = true;

                Sync(false, SyncOptions.SyncAll);
            });
        }

        private void ReconnectProcess()
        {
            // The timer is stopped first so its next tick cannot start a second reconnect while
            // this one runs; the pending sync version is then saved and the device deregistered on
            // the old channel.
            UnRegisterTimerCheckKeepalive();
            SyncFinallyProcess();
            LogoutProcess();

            // Polls once a second until the network is back; clearing the flag before calling
            // Start lets Start pass its already-registered check. If Stop clears the flag
            // meanwhile, the loop ends without reconnecting.
            do
            {
                Thread.Sleep(1000);
                if (Microsoft32.IsConnectedInternet && m_syncRegisted)
                {
                    m_syncRegisted = false;
                    Log.Message("+++ 尝试重连,因开机自动检出.");
                    Start(this.m_curUid_new, accessToken, serverEndPoint, app_version);
                    return;
                }
            } while (m_syncRegisted);
        }

        public void Stop(Boolean isLogout)
        {
            try
            {
                // On logout the device is deregistered while the channel and metadata are still in
                // place, before the rest of the teardown.
                if (isLogout)
                {
                    IdeaPillsShareModel.Ins.HandleLogout();
                    LogoutProcess();
                }

                this.m_curUid_new = "";
                AliyunOSS.Ins.RemoveClient();
                UnRegisterTimerCheckKeepalive();
                UnregisterShareProgress();
                IdeaPillShareController.Ins.Stop();
            }
            catch (Exception ex)
            {
                Log.Message("--- 多端同步 Stop 异常:  " + ex.ToString());
            }
            finally
            {
                // Cleared even if teardown throws, so pending sync passes, the keepalive timer and
                // the reconnect loop all see the session as ended.
                m_syncRegisted = false;
            }
        }

        public void Log_XRequestId(String funcName, Metadata meta)
        {
            if (meta != null)
            {
                // Logs only the first x-request-id entry; metadata without one logs nothing.
                foreach (var tmp_meta in meta)
                {
                    if (tmp_meta.Key == "x-request-id")
                    {
                        Log.Message(funcName + " x-request-id : " + tmp_meta.Value);
                        break;
                    }
                }
            }
        }

        private int Client_GetKeepaliveTimeout()
        {
            // Passed as the channel's keepalive timeout, in milliseconds (270 seconds).
            return 270000;
        }

        private int Client_GetKeepaliveInterval()
        {
            // Passed as the channel's keepalive ping interval, in milliseconds (20 seconds).
            return 20000;
        }

        /// <summary>
        /// Each call stores its arguments for later reconnects, replaces the channel and builds
        /// fresh metadata, so headers from an earlier connection are not carried over. Returns
        /// false and sets error only for the one detail string that Start and Sync retry.
        /// </summary>
        private Boolean ConnectServer(String accessToken, String serverEndPoint, String app_version, out String error)
        {
            error = "";
            this.accessToken = accessToken;
            this.serverEndPoint = serverEndPoint;
            this.app_version = app_version;
            CreateChannel();
            this.m_metdata = new Metadata();
            // Header order matters: authorization and user-agent go on first, because the device
            // registration call below is sent with them.
            this.m_metdata.Add("authorization", "bearer " + accessToken);

            string osVersion = Utils.GetOSVersionString();
            string userAgent = String.Format("ideapop/{0} ({1})", app_version, osVersion);
            m_metdata.Add("user-agent", userAgent);

            {
                try
                {
                    var client = new IdeaPillsClient(this.m_channel);
                    var deviceId = Utils.GetDeviceID();
                    var hostName = System.Environment.MachineName;
                    var registerDeviceRequest = new RegisterDeviceRequest { Name = hostName, DeviceToken = deviceId };
                    var reply_header = client.registerDeviceAsync(registerDeviceRequest, this.m_metdata);
                    var reply = reply_header.GetAwaiter().GetResult();
                    if (reply_header.ResponseHeadersAsync != null)
                    {
                        Log_XRequestId("registerDeviceAsync", reply_header.ResponseHeadersAsync.Result);
                    }

                    // The registration token from the reply is added to the shared metadata, so
                    // the protocol-time request and every later call carry it.
                    this.m_metdata.Add("X-Registration-Token", reply.RegistrationToken);

                    var time_reply_header = client.getProtocolTimeAsync(new Empty(), m_metdata);
                    var time_reply = time_reply_header.GetAwaiter().GetResult();
                    if (time_reply_header.ResponseHeadersAsync != null)
                    {
                        Log_XRequestId("getProtocolTimeAsync", time_reply_header.ResponseHeadersAsync.Result);
                    }

                    lastServerTime = time_reply.ProtocolTime.ToString();
                    this.m_metdata.Add("X-Protocol-Time", time_reply.ProtocolTime.ToString());
                    // The share controller gets the same channel, metadata and user id, so both
                    // controllers talk to the server with one identity.
                    IdeaPillShareController.Ins.AttachGrpcChannel(m_channel, m_metdata, m_curUid_new);
                    RegisterTimerCheckKeepalive();
                    return true;
                }
                catch (RpcException ex)
                {
                    Log.Message("+++ 连接服务器出现异常 : " + ex.ToString());
                    // An Unauthenticated status tells the push hub the token is invalid and stops
                    // the retry; other failures fall through to inspect the detail text.
                    if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    {
                        Log.Message("... The access token of the user has been expired.");
                        IdeaPillsPushHub.InvalidUserTokenNotification();
                        return false;
                    }

                    try
                    {
                        // The detail is either the retryable string or a numeric error code; a
                        // detail that is neither makes int.Parse throw, which is swallowed, and
                        // the call still returns false.
                        if (ex.Status.Detail == "连接掉线")
                        {
                            error = "连接掉线";
                        }
                        else if (int.Parse(ex.Status.Detail) == (int)Error.Unauthenticated)
                        {
                            Log.Message("... The access token of the user has been expired.");
                            IdeaPillsPushHub.InvalidUserTokenNotification();
                        }
                    }
                    catch (Exception)
                    {
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    Log.Message("+++ 连接服务器时出现非Grpc异常 : " + ex.ToString());
                    return false;
                }
            }
        }

        private void LogoutProcess()
        {
            try
            {
                // Blocks until the server answers; any failure is only logged, so logout and
                // reconnect carry on whatever the server does.
                var proc = new IdeaPillsClient(this.m_channel).deregisterDeviceAsync(new Empty(), this.m_metdata);
                proc.GetAwaiter().GetResult();
                if (proc.ResponseHeadersAsync != null)
                {
                    Log_XRequestId("deregisterDeviceAsync", proc.ResponseHeadersAsync.Result);
                }
            }
            catch (Exception ex)
            {
                Log.Message("--- 多端同步停止 IdeaPillsClient.deregisterDevice 异常:" + ex.ToString());
            }
        }

        private void CreateChannel()
        {
            // The IDEAPILLS_SERVER setting (host:port) points the client at another server; the
            // endpoint given to Start stays the default.
            string serverEndPoint = Environment.GetEnvironmentVariable("IDEAPILLS_SERVER") ?? this.serverEndPoint;
            // An endpoint containing "sandbox" gets a TLS channel on port 443 with the keepalive
            // options above; any other endpoint is used as given, host and port, without TLS or
            // keepalive options.
            if (serverEndPoint.Contains("sandbox"))
            {
                m_channel = new Channel(serverEndPoint, 443, new SslCredentials(), new ChannelOption[] { 
                    new ChannelOption("grpc.keepalive_timeout_ms", Client_GetKeepaliveTimeout()),
                    new ChannelOption("grpc.keepalive_time_ms", Client_GetKeepaliveInterval())
                });
                Log.Message("+++ 当前服务器为 : 沙盒(Use SSLChannel)");
                return;
            }
            m_channel = new Channel(serverEndPoint, ChannelCredentials.Insecure);
        }

        /// <summary>
        /// Returns true when there is no channel or its state is anything but Idle or Ready, for
        /// example Connecting, TransientFailure or Shutdown, which makes Sync reconnect first.
        /// </summary>
        private Boolean IsConnecting()
        {
            if (m_channel == null) return true;
            if (m_channel.State != ChannelState.Idle && m_channel.State != ChannelState.Ready) return true;
            return false;
        }

        private void UnRegisterTimerCheckKeepalive()
        {
            try
            {
                // Errors while disabling or disposing are swallowed, so this can be called
                // whenever a reconnect or stop happens.
                if (timer_NetworkKeepalive != null)
                {
                    timer_NetworkKeepalive.Enabled = false;
                    timer_NetworkKeepalive.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any earlier timer is disposed first, so repeated connects leave only one timer ticking
        /// every 5 seconds on a thread pool thread.
        /// </summary>
        private void RegisterTimerCheckKeepalive()
        {
            UnRegisterTimerCheckKeepalive();

            try
            {
                timer_NetworkKeepalive = new System.Timers.Timer();
                timer_NetworkKeepalive.Interval = 5000;
                timer_NetworkKeepalive.Enabled = true;
                timer_NetworkKeepalive.Elapsed += new System.Timers.ElapsedEventHandler(CheckKeepaliveProcess);
            }
            catch (Exception ex)
            {
                Log.Message("--- 注册网络KeepAlive定时器发生异常:  " + ex.ToString());
            }
        }

        private void RegisterPushMsg()
        {
            var client = new IdeaPillsClient(this.m_channel);
            // A server-streaming subscription; the loop below reads messages until the stream ends
            // or the channel fails.
            var call = client.subscribe(new Empty(), this.m_metdata);
            var PushMsgTask = Task.Run(async () => {
                while (await call.ResponseStream.MoveNext())
                {
                    try
                    {
                        // Every message, of whatever kind, resets the 20-minute keepalive clock.
                        dtLastSyncTime = DateTime.Now;
                        Log.Message("--- 收到同步Server推过来的消息, 更新网络Keepalive定时器的时间.");
                        var notify = call.ResponseStream.Current;

                        // 支持新版的多端同步通知
                        if (notify.Fields != null && notify.Fields.Count > 1)
                        {
                            // 来自其他同步端的通知
                            if (notify.Fields.ContainsKey("type"))
                            {
                                // Each "type" value starts a partial pass for just that kind of
                                // data; an unknown type triggers nothing.
                                if (notify.Fields["type"] == "pill_sort_version")
                                {
                                    Sync(false, SyncOptions.SyncPillSort);
                                }
                                else if (notify.Fields["type"] == "pill_version")
                                {
                                    Sync(false, SyncOptions.SyncPill);
                                }
                                else if (notify.Fields["type"] == "attachment_version")
                                {
                                    Sync(false, SyncOptions.SyncAttachment);
                                }
                            }
                            else if (notify.Fields.ContainsKey("from") && notify.Fields["from"] == "sandbox")
                            {
                                // 推送过来的分享灵感的消息
                                if (!SFConfigAccessor.IdeaPillSync()) return;
                                Log.Message("+++ recv new type sync, ishare push msg:  " + notify.ToString());
                                IdeaPillShareController.Ins.HandleServerPush(notify);
                            }
                        }

                        var tmp = call.ResponseHeadersAsync.Result;
                        foreach (var c in tmp)
                        {
                            // Keeps the request id from the first message with an x-request-id
                            // header; later messages leave it alone until it is cleared.
                            if (c.Key == "x-request-id" && lastRequestId == "")
                            {
                                lastRequestId = c.Value;
                                Log.Message("+++ lastRequestNumber is:  " + lastRequestId);
                                break;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Message("--- 接受分享灵感APPLE推送异常: " + ex.ToString());
                    }
                }
            });
        }

        private void CheckKeepaliveProcess(object source, ElapsedEventArgs e)
        {
            // After the session ends the timer stops itself on its next tick.
            if (!m_syncRegisted)
            {
                UnRegisterTimerCheckKeepalive();
                return;
            }

            if (!Microsoft32.IsConnectedInternet)
            {
                // While a pass is running, an offline network or a stale push clock only logs; the
                // next tick, 5 seconds later, checks again.
                if (IsSyncing)
                {
                    Log.Message("t1 网络断开, 故中断同步.");
                    return;
                }
                Log.Message("+++ 检测到网络断开，尝试重连服务器.");
                ReconnectProcess();
                return;
            }

            if (DateTime.Now.Subtract(dtLastSyncTime).TotalMinutes > 20)
            {
                if (IsSyncing)
                {
                    Log.Message("t2 网络断开, 故中断同步.");
                    return;
                }
                Log.Message("+++ Keepalive超时，尝试重新开始同步.");
                // The clock is reset before reconnecting so the following ticks do not start
                // another reconnect at once.
                dtLastSyncTime = DateTime.Now;
                ReconnectProcess();
            }
        }

        public void Sync(Boolean needNotifyFinish = false, SyncOptions opt = SyncOptions.SyncAll)
        {
            if (!SFConfigAccessor.IdeaPillSync()) return;

            // When the channel is not usable, Sync reconnects with the stored token, endpoint and
            // version, with one retry after 2 seconds for the same detail string Start retries,
            // then resubscribes and marks the session registered.
            if (IsConnecting())
            {
                Log.Message("--- 连接服务器掉线, 准备尝试重连.");

                if (!Microsoft32.IsConnectedInternet)
                {
                    Log.Message("+++ 当前网络处于非连接状态,故不尝试连接服务器端点:" + serverEndPoint + "  重新尝试同步.");
                    return;
                }

                var tmpErrorStr = "";
                if (!ConnectServer(accessToken, serverEndPoint, app_version, out tmpErrorStr))
                {
                    bool needReturn = true;
                    if (tmpErrorStr == "连接掉线")
                    {
                        Thread.Sleep(2000);
                        if (!ConnectServer(accessToken, serverEndPoint, app_version, out tmpErrorStr))
                        {
                            needReturn = true;
                        }
                        else needReturn = false;
                    }
                    if (needReturn)
                    {
                        Log.Message("+++ 断开连接后, 尝试重新连接服务器失败, 下次网络恢复正常后会再重连服务器.");
                        return;
                    }
                }

                RegisterPushMsg();
                m_syncRegisted = true;
            }

            if (!m_syncRegisted) return;
            if (m_channel == null) return;
            if (m_channel.State == ChannelState.TransientFailure) return;
            // The pass runs on the thread pool and Sync returns at once; completion is reported
            // through WCFCallback only when needNotifyFinish is true.
            Task.Run(() => {
                lock (obj_check_status)
                {
                    // A pass still waiting when Stop() ran does not run for the stopped session.
                    if (!m_syncRegisted) return;
                    int result = CheckCloudSyncStatus(opt);

                    if (result == (int)Error.Unauthenticated)
                    {
                        Log.Message("t3 Accesstoken过期");
                        IdeaPillsPushHub.InvalidUserTokenNotification();
                        m_syncRegisted = false;
                        return;
                    }
                    if (result == (int)Error.StorageFull)
                    {
                        Log.Message("t4 云存储已满");
                        NotifyStorageFull?.Invoke(this, null);
                        return;
                    }

                    // This code only logs: it neither stops the session nor reports completion.
                    if (result == 24)
                    {
                        Log.Message("t6 连续登录多个随行付，请传免费版用户之间互相传数据");
                    }
                    else if (result == 4)
                    {
                        m_syncRegisted = false;
                        if (curSyncVersion != null)
                        {
                            curSyncVersion.LastLoginUserId = FixPassWord.GetFixStr();
                            IdeaPillDB.Ins.SaveCurrentSyncVersion(curSyncVersion, true);
                        }
                        Log.Message("t7 此次修改前存储的用户id和此次同步的用户id不同, 将会清空当前存储的所有灵感数据.");
                        try
                        {
                            IdeaPillsPushHub.CloudWipedDataNotification();
                            WCFCallback.OnZaldavikCloudLoginChanged(false);
                            Log.Message("t8 通知前端恢复登录状态.");
                        }
                        catch (Exception ex)
                        {
                            Log.Message("--- 通知前端数据改变回调失败，> WCFCallback.OnZaldavikCloudLoginChanged ex = " + ex.ToString());
                        }
                    }
                    else
                    {
                        // Any other nonzero result, such as -1 from a failed parse, gets one more
                        // pass after 2 seconds; the second result is not checked, and completion
                        // is still reported if asked for.
                        if (result != 0)
                        {
                            System.Threading.Thread.Sleep(2000);
                            CheckCloudSyncStatus(opt);
                        }
                        if (needNotifyFinish)
                        {
                            try
                            {
                                WCFCallback?.OnSyncFinished();
                            }
                            catch (Exception) { }
                        }
                    }
                }
            });

        }

        /** 从云端拉取同步数据
            返回值：
                -1 : 出错
                 0 : 成功
                 4 : 用户已变更
                 23 : 存储空间满
                 24 : 连续上传 3 个账户满
                 44 : Accesstoken 过期 */
        private int CheckCloudSyncStatus(SyncOptions opt = SyncOptions.SyncAll)
        {
            try
            {
                curSyncVersion = IdeaPillDB.Ins.GetCurrentSyncVersion();

                // A stored user id that is non-empty and different from the current one resets all
                // versions and storage credentials, marks every local record as needing upload and
                // widens the pass to SyncAll; an empty stored id counts as the same user.
                if (!String.IsNullOrEmpty(curSyncVersion.LastLoginUserId) && curSyncVersion.LastLoginUserId != m_curUid_new)
                {
                    curSyncVersion.PillVersion = 0;
                    curSyncVersion.AttachmentVersion = 0;
                    curSyncVersion.LastSyncTime = null;
                    curSyncVersion.AccessKeyId = null;
                    curSyncVersion.AccessKeySecret = null;
                    curSyncVersion.Bucket = null;
                    curSyncVersion.Endpoint = null;
                    curSyncVersion.Expiration = null;
                    curSyncVersion.KeyPrefix = null;
                    curSyncVersion.SecurityToken = null;
                    curSyncVersion.SortVersion = null;

                    IdeaPillDB.Ins.UpdateAllToNeedSync();

                    m_isChanged = true;
                    opt = SyncOptions.SyncAll;
                }
                // The current user is stamped on the version before any work, so the reset above
                // happens only on the first pass after a change.
                curSyncVersion.LastLoginUserId = m_curUid_new;

                m_isSyncing = true;

                NotifyCloudSyncDataStartEvent();

                // SyncAll runs pills, then sort order, then attachments; if one step throws, the
                // later steps are skipped and the error code is returned.
                if (opt == SyncOptions.SyncAll)
                {
                    // 拉取灵感内容
                    var pillSync = new IdeaPillsProcessor(this);
                    pillSync.GetAndMarshalIdeaPills();
                    // 拉取灵感排序
                    var sortSync = new SyncMethod(this);
                    sortSync.Sync();
                    // 拉取附件版本信息
                    var attachmentSync = new IdeaPillSyncWork(this);
                    attachmentSync.Work();
                    m_isChanged = false;
                }
                else if(opt == SyncOptions.SyncPill)
                {
                    var pillSync = new IdeaPillsProcessor(this);
                    pillSync.GetAndMarshalIdeaPills();
                }
                else if(opt == SyncOptions.SyncPillSort)
                {
                    var sortSync = new SyncMethod(this);
                    sortSync.Sync();
                }
                else if(opt == SyncOptions.SyncAttachment)
                {
                    var attachmentSync = new IdeaPillSyncWork(this);
                    attachmentSync.Work();
                }

                return 0;
            }
            catch (RpcException ex)
            {
                Log.Message("云同步回调函数发生GRPC异常:" + ex.ToString());
                Log.Message("云端的访问服务器路径为: " + lastServerTime);
                if (ex.Status.StatusCode == StatusCode.Unauthenticated)
                    return (int)Error.Unauthenticated;
                else
                {
                    try
                    {
                        return Int32.Parse(ex.Status.Detail);
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Message("--- 多端同步发生非Grpc异常:" + ex.ToString());
                return -1;
            }
            finally
            {
                // Runs on success and on failure, so the version, with any reset and new user id,
                // is saved and the changed event raised on every pass.
                SyncFinallyProcess();
            }
        }

        private void SyncFinallyProcess()
        {
            // Clears the syncing flag first, so it is cleared even when saving fails.
            m_isSyncing = false;

            // The version is null until the first pass loads it, and then nothing is saved; when
            // saving throws, the changed event is not raised.
            if (curSyncVersion != null)
            {
                try
                {
                    IdeaPillDB.Ins.SaveCurrentSyncVersion(curSyncVersion, true);
                    NotifyCloudSyncDataEvent();
                }
                catch (Exception ex)
                {
                    Log.Message("!!! SyncFinallyProcess 方法, 设置本地数据库当前同步版本信息出现异常:" + ex.ToString());
                }
            }

        }

        public void NotifyCloudSyncDataStartEvent()
        {
            NotifyCloudSyncDataStarted?.Invoke(this, null);
        }

        public void NotifyCloudSyncDataEvent()
        {
            NotifyCloudSyncDataChanged?.Invoke(this, null);
        }

        public bool DownloadIdeaPillAttachment(int ideaPillId, int attachId, ref String filename)
        {
            // Returns false without trying when no session is registered; otherwise the attachment
            // worker downloads and may set filename through the ref argument.
            if (!m_syncRegisted) return false;
            var attachmentSync = new IdeaPillSyncWork(this);
            return attachmentSync.DownloadSync(attachId, ref filename);
        }

        public uint GetTotalSyncCount()
        {
            return IdeaPillDB.Ins.GetTotalSyncCount();
        }

        public string GetLastSyncTime()
        {
            var syncVersion = IdeaPillDB.Ins.GetCurrentSyncVersion();
            // Returns an empty string when the stored sync time is null or empty.
            if (!String.IsNullOrEmpty(syncVersion.LastSyncTime))
            {
                return syncVersion.LastSyncTime;
            }
            return String.Empty;
        }

        private void RegisterShareProgress()
        {
            AliyunOSS.Ins.NotifyGetObjectProgress += Ins_NotifyGetObjectProgress;
        }

        private void UnregisterShareProgress()
        {
            AliyunOSS.Ins.NotifyGetObjectProgress -= Ins_NotifyGetObjectProgress;
        }

        private void Ins_NotifyGetObjectProgress(object sender, OssTransferProgressArgs e)
        {
            // The progress argument is expected as "sent;total"; for example "512;2048" reports
            // 512 of 2048. Text in any other form makes the split or parse throw inside the
            // handler.
            var getret = e.arg.Split(';');
            var sent = Int32.Parse(getret[0]);
            var total = Int32.Parse(getret[1]);
            WCFCallback?.OnAttachmentDownloadProgress(sent, total, e.fileName, e.PercentDone);
        }
    }
}
