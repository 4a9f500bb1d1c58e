/*
 * Keeps one shared registry of remote Wi-Fi terminals as they move from discovered "ip:port" tag,
 * through a handshake, to ready, and finally to a single connected client. Discovery code passes
 * tags to AddRmoteClientTag. A background loop started by StartWork drains that queue once a
 * second and starts a normal or quick handshake on a new WifiClient. The handshake handlers file
 * successful clients in the ready maps, keyed by IP. Callers list ready devices with
 * GetReadyWifiRemoteClients and promote one with AddConnectedClient; the loop then sees the
 * connected client, drops the ready ones and stops itself. RemoveRmoteClientTag is the common exit
 * for ready clients, while RemoveConnectedClientByUUID and CloseConnections tear down the
 * connected one and notify FileSyncProxy.
 */
using IxdaLia.Communicator.Sync;
using IxdaLia.Communicator.Wifi;
using IxdaLia.Core.Data;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace IxdaLia.Communicator.Common
{
    public sealed class SFRemoteClientManager
    {
        /// <summary>
        /// Built in the static constructor, so Ins returns the same instance from first use onward
        /// and is never null.
        /// </summary>
        private static SFRemoteClientManager _ins;

        //处于连接状态的远程终端连接列表
        private ConcurrentDictionary<string, SFRemoteClient> _remoteClients;

        //已经连接的远程后台终端列表
        private ConcurrentDictionary<string, SFRemoteClient> _remoteBackGroundClients;

        /// <summary>
        /// Holds the IP of the quick handshake in progress; while it is non-empty, the loop starts
        /// no other quick handshake. It is cleared when a quick handshake fails and by
        /// CloseAllReadyClients.
        /// </summary>
        private List<string> _connectingRemoteClients;

        //连接上并验证成功
        private ConcurrentDictionary<string, SFRemoteClient> _connectedClients;
        //已经准备就绪，就待连接的终端
        private ConcurrentDictionary<string, SFRemoteClientBaseInfo> _readyRemoteClients;
        //未准备就绪的终端队列
        private Queue<KeyValuePair<ConnectionTypeEnum, string>> _clientTagQ;

        /// <summary>
        /// Gates both AddRmoteClientTag and the connection loop. StartWork sets it, and the loop
        /// resets it once a client is connected, after which new tags are ignored.
        /// </summary>
        private bool _isActive;
        private ManualResetEvent _newDeviceFoundEvent;

        /// <summary>
        /// Raised by RemoveRmoteClientTag with the raw tag for every Wi-Fi removal, even when no
        /// ready client matched that tag.
        /// </summary>
        public event RaiseSFRemoteClientManagerNotification WifiDeviceDettached;
        public event RaiseSFRemoteClientManagerNotification DoQuickWifiConnection;
        /// <summary>
        /// A plain delegate field rather than an event: its value at the moment a connected
        /// client's ClientReady fires is what gets attached to that client.
        /// </summary>
        public EventHandler<FileSyncDataEventArgs> SyncFileChange;

        private CommunicationDispatcher _commnunicationDispater;

        public static SFRemoteClientManager Ins
        {
            get
            {
                return _ins;
            }
        }

        static SFRemoteClientManager()
        {
            _ins = new SFRemoteClientManager();
        }

        private SFRemoteClientManager()
        {
            _remoteClients = new ConcurrentDictionary<string, SFRemoteClient>();
            _remoteBackGroundClients = new ConcurrentDictionary<string, SFRemoteClient>();
            _connectingRemoteClients = new List<string>();
            _readyRemoteClients = new ConcurrentDictionary<string, SFRemoteClientBaseInfo>();
            _connectedClients = new ConcurrentDictionary<string, SFRemoteClient>();
            _clientTagQ = new Queue<KeyValuePair<ConnectionTypeEnum, string>>();
            _newDeviceFoundEvent = new ManualResetEvent(false);
            _firstIxdaLiaClients = new List<string>();

            // The dispatcher receives this manager, but its work begins only when
            // StartCommunication is called.
            _commnunicationDispater = new CommunicationDispatcher(this);
        }

        #region "public methods"

        public ConcurrentDictionary<string, SFRemoteClient> CurConnectedClients
        {
            get
            {
                return _connectedClients;
            }
        }

        public List<string> ConnectingRemoteClients
        {
            get
            {
                return _connectingRemoteClients;
            }
        }


        /// <summary>
        /// Does nothing while already active. After the loop stops itself, _isActive is false and
        /// the task has completed, so a later call starts a fresh loop.
        /// </summary>
        public void StartWork()
        {
            if (_isActive)
            {
                return;
            }
            _isActive = true;
            if (_connectionTask == null || _connectionTask.IsCompleted)
            {
                startConnection();
                IxdaLia.Infrastructure.Log.Message("链接队列监控服务开始启动！");
            }
        }

        public void StartCommunication()
        {
            _commnunicationDispater.StartRun();
        }

        private Task _connectionTask;

        private void startConnection()
        {
            // The task is built here and started separately at the end, so _connectionTask is
            // already assigned when StartWork checks IsCompleted.
            _connectionTask = new Task(() =>
            {
                while (_isActive)
                {
                    // Once any client is connected, discovery stops: ready clients are removed,
                    // pending tags are discarded and the flag is reset, which ends this loop.
                    if (_connectedClients.Count > 0)
                    {
                        CloseAllReadyClients();
                        lock (_clientTagQ) _clientTagQ.Clear();
                        _isActive = false;
                        break;
                    }
                    else
                    {
                        // Discovery threads enqueue while this loop dequeues and clears, so each
                        // change goes through the queue's lock; only this loop removes tags, so a
                        // count above zero still holds at the dequeue.
                        while (_clientTagQ.Count > 0)
                        {

                            KeyValuePair<ConnectionTypeEnum, string> item;
                            lock (_clientTagQ) item = _clientTagQ.Dequeue();
                            if (item.Key == ConnectionTypeEnum.WIFI)
                            {
                                if (!_firstIxdaLiaClients.Contains(getipport(item.Value)[0]))
                                {
                                    if (!isReadyClientExist(item.Value) && !isReadyBKClientExist(item.Value))
                                    {
                                        lock (_firstIxdaLiaClients) _firstIxdaLiaClients.Add(getipport(item.Value)[0]);
                                        // Each handshake gets its own WifiClient and runs off the
                                        // loop thread. Its failure event and its result handler
                                        // both call back into this manager.
                                        var _client = new WifiClient();
                                        Task.Run(() =>
                                        {
                                            IxdaLia.Infrastructure.Log.Message("开始与终端握手：" + item.Value);
                                            _client.NotifyFirstHandShakeFailed += WifiClient_NotifyFirstHandShakeFailed;
                                            _client.DoFirstHandShakeWith(item.Value, firstHandShakeHandler);
                                        });
                                    }
                                }
                            }
                            else if (item.Key == ConnectionTypeEnum.QUICKWIFI)
                            {
                                // A quick tag first drops any ready Wi-Fi entry for the same IP,
                                // whatever its port, so the quick handshake's client can take that
                                // slot.
                                RemoveRmoteClientTag(ConnectionTypeEnum.WIFI, item.Value);
                                var ip = getipport(item.Value)[0];
                                // Only one quick connection may be in progress; while the list
                                // holds an IP, further quick tags in this pass are ignored and
                                // then cleared below. The IP is marked as in handshake only when
                                // the handshake starts, as only its handler frees it again.
                                if (_connectingRemoteClients.Count == 0)
                                {
                                    lock (_firstIxdaLiaClients) _firstIxdaLiaClients.Add(ip);
                                    _connectingRemoteClients.Add(ip);
                                    var _client = new WifiClient();
                                    Task.Run(() =>
                                    {
                                        IxdaLia.Infrastructure.Log.Message("开始与终端握手：" + item.Value);
                                        _client.NotifyFirstHandShakeFailed += WifiClient_NotifyFirstHandShakeFailed;
                                        _client.DoFirstHandShakeWith(item.Value, quickFirstHandShakeHandler);
                                    });
                                    // Leaving the inner loop after starting a quick handshake
                                    // means the remaining tags are not examined; the Clear below
                                    // then discards them.
                                    break;
                                }                            
                            }
                            
                        }                        
                    }

                    // Tags enqueued after the inner loop ended, or left behind by a quick break,
                    // are dropped here. They return only if AddRmoteClientTag is called again.
                    lock (_clientTagQ) _clientTagQ.Clear();
                    Thread.Sleep(1000);
                }
            });
            _connectionTask.Start();
        }

        // IPs with a first handshake under way: this loop adds them and the handshake threads
        // remove them, under the list's lock; only this loop reads it outside the lock.
        private List<string> _firstIxdaLiaClients;

        /// <summary>
        /// Drops the ready entry for the failed client's IP, which also raises WifiDeviceDettached.
        /// </summary>
        void WifiClient_NotifyFirstHandShakeFailed(SFRemoteClient rc)
        {
            RemoveRmoteClientTag(ConnectionTypeEnum.WIFI, rc.DeviceTag);
        }

        #region "private method"
        /// <summary>
        /// Result handler for a normal handshake. It files the client as ready or removes its IP's
        /// ready entry, and in both cases frees the IP so a later tag can retry.
        /// </summary>
        private void firstHandShakeHandler(bool res, WifiClient rc)
        {
            if (res == true)
            {
                IxdaLia.Infrastructure.Log.Message(string.Format("终端{0},{1}握手成功，添加到准备队列！"
                    , rc.DeviceTag, rc.DeviceName));
                addReadyClient(rc);
                // Only the normal path starts the first heartbeat; the quick path raises
                // DoQuickWifiConnection instead.
                rc.StartFirstHeartBeat();
            }
            else
            {
                IxdaLia.Infrastructure.Log.Message("终端握手失败！等待下次连接！" + rc.DeviceTag + rc.DeviceName);
                RemoveRmoteClientTag(ConnectionTypeEnum.WIFI, rc.DeviceTag);
            }
            try
            {
                // Any exception here, such as Split on a null DeviceTag, is swallowed so the
                // handler still returns normally.
                var ip = getipport(rc.DeviceTag)[0];
                lock (_firstIxdaLiaClients)
                if (_firstIxdaLiaClients.Contains(ip))
                {
                    _firstIxdaLiaClients.Remove(ip);
                }
            }
            catch { }
        }

        /// <summary>
        /// Result handler for a quick handshake. It runs the same removal-then-add steps as the
        /// normal one, but releases the single quick slot only on failure.
        /// </summary>
        private void quickFirstHandShakeHandler(bool res, WifiClient rc)
        {
            // Runs before the result check, so an older ready entry for this IP is closed and
            // removed even when the quick handshake fails.
            RemoveRmoteClientTag(ConnectionTypeEnum.WIFI, rc.DeviceTag);
            if (res == true)
            {
                IxdaLia.Infrastructure.Log.Message(string.Format("终端{0},{1}快速握手成功，添加到准备队列！"
                    , rc.DeviceTag, rc.DeviceName));

                addReadyClient(rc);


                if (DoQuickWifiConnection != null)
                {
                    DoQuickWifiConnection(rc);
                }

            }
            else
            {
                IxdaLia.Infrastructure.Log.Message("终端快速握手失败！" + rc.DeviceTag + rc.DeviceName);
                rc.Close();
                // Emptying the list frees the one quick slot, so the next quick tag can start a
                // handshake.
                _connectingRemoteClients.Clear();
            }
            try
            {
                var ip = getipport(rc.DeviceTag)[0];
                lock (_firstIxdaLiaClients)
                if (_firstIxdaLiaClients.Contains(ip))
                {
                    _firstIxdaLiaClients.Remove(ip);
                }
            }
            catch { }
        }

        private bool addReadyClient(SFRemoteClient client)
        {
            bool res = false;
            try
            {
                var selfInfos = getipport(client.DeviceTag);
                if (!_remoteClients.ContainsKey(selfInfos[0]))
                {
                    res = _remoteClients.TryAdd(selfInfos[0], client);
                }
                else
                {
                    var dicinfos = getipport(_remoteClients[selfInfos[0]].DeviceTag);
                    if (selfInfos[1] != dicinfos[1])
                    {
                        _remoteClients[selfInfos[0]].Close();
                        _remoteClients[selfInfos[0]] = client;
                    }
                }
            }
            catch
            {
                throw;
            }
            return res;
        }


        /// <summary>
        /// Applies the same IP-keyed add-or-replace rule to the background map, with no result
        /// returned.
        /// </summary>
        private void addReadyBKClient(SFRemoteClient rc)
        {
            try
            {
                string[] selfInfos = getipport(rc.DeviceTag);
                if (!_remoteBackGroundClients.ContainsKey(selfInfos[0]))
                {
                    _remoteBackGroundClients.TryAdd(selfInfos[0], rc);
                }
                else
                {
                    var dicinfos = getipport(_remoteBackGroundClients[selfInfos[0]].DeviceTag);
                    if (selfInfos[1] != dicinfos[1])
                    {
                        _remoteBackGroundClients[selfInfos[0]].Close();
                        _remoteBackGroundClients[selfInfos[0]] = rc;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// True only when the IP is stored and the stored tag has the same port. A different port
        /// gives false, which lets a new handshake run and, on success, replace the stored client.
        /// </summary>
        private bool isReadyClientExist(string clientTag)
        {
            bool res = false;
            try
            {
                var selfInfos = getipport(clientTag);

                if (_remoteClients.ContainsKey(selfInfos[0]))
                {
                    var dicinfos = getipport(_remoteClients[selfInfos[0]].DeviceTag);
                    if (selfInfos[1] == dicinfos[1])
                    {
                        res = true;
                    }
                }

            }
            catch
            {
                throw;
            }
            return res;
        }

        private bool isReadyBKClientExist(string clientTag)
        {
            bool res = false;
            try
            {
                var selfInfos = getipport(clientTag);

                if (_remoteBackGroundClients.ContainsKey(selfInfos[0]))
                {
                    var dicinfos = getipport(_remoteBackGroundClients[selfInfos[0]].DeviceTag);
                    if (selfInfos[1] == dicinfos[1])
                    {
                        res = true;
                    }
                }

            }
            catch
            {
                throw;
            }

            return res;
        }

        #endregion


        /// <summary>
        /// 添加远程终端
        /// </summary>
        public void AddRmoteClientTag(ConnectionTypeEnum connType, string clientTag)
        {
            // Tags offered while the manager is inactive are dropped rather than queued.
            if (_isActive)
            {
                lock (_clientTagQ) _clientTagQ.Enqueue(new KeyValuePair<ConnectionTypeEnum, string>(connType, clientTag));
            }
        }

        /// <summary>
        /// 设定某个被删除
        /// </summary>
        public void AddtoClearClientTag(ConnectionTypeEnum connType, string clientTag)
        {
            RemoveRmoteClientTag(connType, clientTag);
        }

        /// <summary>
        /// Builds the ready list from the foreground map only, caching one info record per UUID. A
        /// record is created once, with the serial number upper-cased, and is not refreshed until
        /// RemoveRmoteClientTag deletes it.
        /// </summary>
        public Dictionary<string, SFRemoteClientBaseInfo> GetReadyWifiRemoteClients()
        {
            var tmpClients = _remoteClients.Values.ToList();
            for (int i = 0; i < tmpClients.Count; i++)
            {
                if (!_readyRemoteClients.ContainsKey(tmpClients[i].DeviceUUID))
                {
                    _readyRemoteClients.TryAdd(tmpClients[i].DeviceUUID, new SFRemoteClientBaseInfo()
                    {
                        DeviceUUID = tmpClients[i].DeviceUUID,
                        DeviceName = tmpClients[i].DeviceName,
                        IsValvodex = tmpClients[i].IsValvodex,
                        DeviceSN = tmpClients[i].DeviceSerialNumber.ToUpper()
                    });
                }
            }
            // Returns a copy, so callers can iterate it while the loop and handlers change the
            // cache.
            return _readyRemoteClients.ToDictionary(p => p.Key, p => p.Value);
        }


        /// <summary>
        /// 删除一个就绪的终端
        /// </summary>
        public void RemoveRmoteClientTag(ConnectionTypeEnum connType, string clientTag)
        {
            // Only Wi-Fi tags are handled; any other connection type does nothing and raises no
            // event.
            if (connType == ConnectionTypeEnum.WIFI)
            {
                var ipport = getipport(clientTag);
                // The lookup uses the IP alone, so a tag with another port still removes the
                // client stored for that IP.
                var item = GetReadyRmoteClientByIP(ipport[0]) as WifiClient;
                if (item != null)
                {
                    // A client that is already connected, or still trying to connect, stays open.
                    // It is still taken out of the ready maps below, so afterwards only the
                    // connected map holds it.
                    if (GetConnectedClientByUUID(item.DeviceUUID) == null && !item.IsTryingConnecting)
                    {
                        item.StopFirstHeartBeat();
                        item.Close();
                    }

                    SFRemoteClient sfItem = null;
                    _remoteClients.TryRemove(ipport[0], out sfItem);
                    _remoteBackGroundClients.TryRemove(ipport[0], out sfItem);

                    SFRemoteClientBaseInfo readyTib;
                    // The cached ready info is keyed by UUID, not by IP, so the client's UUID is
                    // used here.
                    _readyRemoteClients.TryRemove(item.DeviceUUID, out readyTib);
                }

                // Raised whether or not a ready client was found for the tag.
                WifiDeviceDettached(clientTag);
            }
        }

        /// <summary>
        /// 关闭所有已经就绪的终端
        /// </summary>
        public void CloseAllReadyClients()
        {
            IxdaLia.Infrastructure.Log.Message("关闭所有已经就绪的终端～～");

            _connectingRemoteClients.Clear();
            // Both maps are copied first because RemoveRmoteClientTag removes entries from them
            // while this loop runs.
            var wifiClientList = _remoteClients.Values.ToList();
            wifiClientList.AddRange(_remoteBackGroundClients.Values.ToList());
            for (int i = 0; i < wifiClientList.Count; i++)
            {
                if (wifiClientList[i] is WifiClient)
                {
                    RemoveRmoteClientTag(ConnectionTypeEnum.WIFI, wifiClientList[i].DeviceTag);
                }
            }
        }

        /// <summary>
        /// 通过IP获取一个准备就绪的远程客户端
        /// </summary>
        public SFRemoteClient GetReadyRmoteClientByIP(string clientIP)
        {
            // Checks the foreground map first, so if both maps hold the IP, the foreground client
            // is returned.
            if (_remoteClients.ContainsKey(clientIP))
            {
                return _remoteClients[clientIP];
            }
            else if (_remoteBackGroundClients.ContainsKey(clientIP))
            {
                return _remoteBackGroundClients[clientIP];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过终端远程序列号获取一个已连接远程客户端实例
        /// </summary>
        public SFRemoteClient GetConnectedClientByUUID(string deviceUUID)
        {
            // A null UUID returns null here, because ConcurrentDictionary throws on a null key.
            if ((deviceUUID != null) && (_connectedClients.ContainsKey(deviceUUID)))
            {
                return _connectedClients[deviceUUID];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 通过终端序列号获取一个已连接远程客户端实例
        /// </summary>
        public SFRemoteClient GetConnectedClientBySN(string serialNmuber)
        {
            var clList = _connectedClients.Values.ToList();
            foreach (var item in clList)
            {
                // Only the argument is upper-cased, so a match needs the stored serial number to
                // be upper-case already: "ab12" finds "AB12" but not "ab12".
                if (item.DeviceSerialNumber == serialNmuber.ToUpper())
                {
                    return item;
                }
            }

            return null;
        }

        public SFRemoteClient GetCurrentConnectedClient()
        {
            // AddConnectedClient admits a client only into an empty map, so this is normally the
            // sole entry.
            if (_connectedClients.Count > 0)
                return _connectedClients.FirstOrDefault().Value;
            else
                return null;
        }

        public SFRemoteClient GetReadyRemoteClientByUUID(string uuid)
        {
            // Searches foreground ready clients only; background ones are never returned here.
            var clList = _remoteClients.Values.ToList();
            foreach (var item in clList)
            {
                if (item.DeviceUUID.Equals(uuid))
                {
                    return item;
                }
            }

            return null;
        }
        /// <summary>
        /// 添加一个远程终端已连接队列
        /// </summary>
        public bool AddConnectedClient(SFRemoteClient client)
        {
            bool res = false;
            try
            {
                // One connected client at a time: when the map already has an entry, the newcomer
                // is marked MULTIPLE_CONNECTED, closed, and false is returned.
                if (_connectedClients.Count == 0)
                {
                    if (_connectedClients.TryAdd(client.DeviceUUID, client))
                    {
                        // The handler is attached only after the client is admitted and runs when
                        // the client later raises ClientReady. It reports the device name to
                        // FileSyncProxy, and its failures are logged instead of thrown.
                        client.ClientReady += (s) =>
                        {
                            try
                            {
                                IxdaLia.Infrastructure.Log.Message("客户端断开回调事件增加到FileSyncProxy RemoveClientNotifiy！" + client.DeviceUUID);
                                IxdaLia.Infrastructure.Log.Message("连接成功的回调 Noitfydevicename：" + s.CurDataMgr.PhoneInfo.PhoneId);

                                FileSyncProxy.NewClientNotify?.Invoke(s.CurDataMgr.PhoneInfo.device_name, client.DeviceUUID);
                                // Attaches the manager's SyncFileChange value as it stands when
                                // ClientReady fires; if the field is null then, nothing is
                                // attached.
                                client.SyncFileChange += SyncFileChange;
                            }
                            catch (Exception ex)
                            {
                                IxdaLia.Infrastructure.Log.Message("增加客户端断开回调事件失败！" + ex.Message + ex.StackTrace);
                            }
                        };
                        res = true;
                    }
                }
                else
                {
                    client.ClientErrorCode = ErrorCode.MULTIPLE_CONNECTED;
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                IxdaLia.Infrastructure.Log.Message("添加执行连接的客户端失败" + ex.ToString());
                throw ex;
            }
            return res;
        }

        /// <summary>
        /// 判断一个终端是否在已连接队列中
        /// </summary>
        public bool IsConnectedClient(string deviceUUID)
        {
            // A null UUID makes ContainsKey throw ArgumentNullException, which is passed on to the
            // caller.
            try
            {
                return _connectedClients.ContainsKey(deviceUUID);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 从已连接队列中移除一个终端
        /// </summary>
        public void RemoveConnectedClientByUUID(string deviceUUID)
        {
            // Null is checked first; after that, only a UUID that is in the connected map leads to
            // a close and a notification.
            if (deviceUUID == null)
            {
                return;
            }
            SFRemoteClient rc = GetConnectedClientByUUID(deviceUUID);
            if (rc != null)
            {
                try
                {
                    if (_connectedClients.ContainsKey(rc.DeviceUUID))
                    {
                        IxdaLia.Infrastructure.Log.Message("移除已连接队列中的设备：" + rc.DeviceUUID);
                        // The client is closed before it leaves the map. TryRemove then writes the
                        // removed instance back into rc, which is the same client.
                        rc.Close();
                        _connectedClients.TryRemove(rc.DeviceUUID, out rc);
                    }
                }
                catch
                {
                    throw;
                }

                try
                {
                    IxdaLia.Infrastructure.Log.Message("12702Noitfydevicename: {0},device_guid:{1},DeviceIdRemoveClientNotifiy！"
                        , deviceUUID, rc.CurDataMgr.PhoneInfo.PhoneId);
                    // The notification passes a null sender and the UUID. A failure in logging or
                    // in the callback is only logged, because the client is already removed.
                    FileSyncProxy.RemoveClientNotifiy?.Invoke(null, deviceUUID);
                }
                catch (Exception ex)
                {
                    IxdaLia.Infrastructure.Log.Message("通知UI客户端断开回调失败！" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Only clients marked active get a quit request and a close; inactive ones are just
        /// dropped by the Clear. Any exception is swallowed, and a throw in the loop also skips the
        /// remaining clients and the Clear.
        /// </summary>
        public void CloseConnections()
        {
            IxdaLia.Infrastructure.Log.Message("关闭所有已连接的终端～～");

            try
            {
                foreach (var item in _connectedClients.Values)
                {
                    if (item.IsActiveClient)
                    {
                        item.SendQuitRequest();
                        item.Close();
                    }
                }
                _connectedClients.Clear();
            }
            catch
            {
            }
        }
        #endregion

        private string[] getipport(string clientTag)
        {
            return clientTag.Split(':');
        }

    }
}
