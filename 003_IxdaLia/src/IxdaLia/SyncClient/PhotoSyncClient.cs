/*
 * Keeps a single client that talks to the sync service for one connected phone, caching its name,
 * sync status and auto-sync setting, and answering the service's callbacks. The constructor takes
 * SyncService.Instance as the proxy, registers this object as the callback under a new client id,
 * then reads name, status and setting if a device is available. deviceUUID is the shared state:
 * IsPhoneConnected and PhoneConnectStatusChange set it, a disconnect clears it, and the per-device
 * remote calls pass it. Callbacks that need the user's answer (oversize files, name conflicts) ask
 * on a worker task and send the answer back to the service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxdaLia.FileSync;
using IxdaLia.Infrastructure;
using IxdaLia.Communicator.Data;
using IxdaLia.Core.Model;
using IxdaLia.SFCommunicator;
using IxdaLia.DataContract.FileSync;
using IxdaLia.ContextMenus;

namespace IxdaLia.SyncClient
{
    public class PhotoSyncClient : ISyncProgressCallback
    {
        /// <summary>
        /// Static lock shared by the lazy Instance getter and the constructor body, so one
        /// construction runs at a time.
        /// </summary>
        private static object _lock = new object();
        /// <summary>
        /// Fresh GUID per construction; it identifies this client in Connect and in every Download
        /// batch.
        /// </summary>
        private string clientUUID;
        private bool isAutoSyncChecked;
        private FileSyncStatus syncStatus;
        private string connectedDeviceName;
        private Action<SyncProgress> syncProgressUpdated;
        private static PhotoSyncClient instance = null;
        private ISyncService remoteProxy;
        /// <summary>
        /// An instance field that starts false in each new object, so the constructor's check
        /// always passes and the channel is set up exactly once per instance.
        /// </summary>
        private bool bInit = false;
        private bool isConnected;
        /// <summary>
        /// Empty or null means no device is known; once set, IsDeviceAvailable treats the device as
        /// present without asking the service.
        /// </summary>
        private string deviceUUID;

        event NotifyAsk canFileOverSizeHandler;

        public event NotifyAsk CanFileOverSizeHandler
        {
            add
            {
                // Each add builds a new combined delegate and stores it with Interlocked.Exchange;
                // remove does the same with Delegate.Remove.
                System.Threading.Interlocked.Exchange(ref this.canFileOverSizeHandler, (NotifyAsk)System.Delegate.Combine(this.canFileOverSizeHandler, value));
            }
            remove
            {
                System.Threading.Interlocked.Exchange(ref this.canFileOverSizeHandler, (NotifyAsk)System.Delegate.Remove(this.canFileOverSizeHandler, value));
            }
        }
     

        public bool IsAutoSync
        {
            get { return isAutoSyncChecked; }
            set { isAutoSyncChecked = value; }
        }

        public FileSyncStatus SyncStatus
        {
            get { return syncStatus; }
            set { syncStatus = value; }
        }

        public string ConnectedDeviceName
        {
            get { return connectedDeviceName; }
            set { connectedDeviceName = value; }
        }

        /// <summary>
        /// Raised from Report on a thread-pool task, so handlers run off the service's callback
        /// thread.
        /// </summary>
        public event Action<SyncProgress> SyncProgressUpdated
        {
            add { syncProgressUpdated += value; }
            remove { syncProgressUpdated -= value; }
        }

        /// <summary>
        /// InitChannel must run before ConnectChannel because Connect goes through remoteProxy,
        /// which InitChannel assigns.
        /// </summary>
        private PhotoSyncClient()
        {
            //connection 
            clientUUID = Guid.NewGuid().ToString();
            lock (_lock)
            {
                if (!bInit)
                {

                    bInit = InitChannel();
                    isConnected = ConnectChannel();
                }
                // IsDeviceAvailable may call IsPhoneConnected, which fills deviceUUID;
                // GetConnectedDeviceName below needs that id.
                if (IsDeviceAvailable())
                {
                    ConnectedDeviceName = remoteProxy.GetConnectedDeviceName(deviceUUID);
                    // GetStatus also writes SyncStatus itself; the assignment here stores the same
                    // returned value.
                    SyncStatus = this.GetStatus();
                    IsAutoSync = this.GetSetting().IsAutoSync;

                }


            }
        }

        public static PhotoSyncClient Instance
        {
            get
            {

                // Double-checked locking: the outer check skips the lock once the instance exists,
                // the inner one stops two threads that both saw null from each building a client.
                if (instance == null)
                {
                    lock (_lock)
                    {
                        if (instance == null)
                            instance = new PhotoSyncClient();
                    }
                }
                return instance;
            }
        }
        /// <summary>
        /// No try/catch here, unlike the other commands, so proxy exceptions reach the caller.
        /// </summary>
        public void CancelSync()
        {
            remoteProxy.CancelSync(this.deviceUUID);
        }

        public void AwakenSync()
        {
            try
            {
                remoteProxy.AwakenSync(this.deviceUUID);
            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][AwakenSync]"+e.Message);
            }
           
            
        }

        public void SuspendSync()
        {

            try
            {
                remoteProxy.SuspendSync(this.deviceUUID);
            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][SuspendSync]" + e.Message);
            }
          
        }

        public void SetSyncSetting(SyncSetting setting)
        {
            try
            {
                // IsPhoneConnected refreshes deviceUUID before sending; when no phone answers, the
                // setting is dropped and IsAutoSync keeps its old value.
                if (IsPhoneConnected())
                {
                    IsAutoSync = setting.IsAutoSync;
                    remoteProxy.SetSyncSetting(setting, deviceUUID);
                }
            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][SetSyncSetting]" + e.Message);
            }
        }

        /// <summary>
        /// Returns Sync_Error_Disconnet when no device is available or the proxy throws; otherwise
        /// caches and returns the service's status.
        /// </summary>
        public FileSyncStatus GetStatus()
        {

            try
            {
                if (IsDeviceAvailable())
                {
                    this.SyncStatus = remoteProxy.GetSyncStatus(deviceUUID);
                }
                else
                {
                    return FileSyncStatus.Sync_Error_Disconnet;//sync error
                }
                Log.Message("[PhotoSyncClient][GetSyncStatus]" + this.SyncStatus);
                return this.SyncStatus;
            }
            catch (Exception e)
            {
                Log.Message("[PhotoSyncClient][GetSyncStatus]" + e.Message);
            }
            return FileSyncStatus.Sync_Error_Disconnet;
        }

        /// <summary>
        /// Get the Setting
        /// </summary>
        /// <returns></returns>
        public SyncSetting GetSetting()
        {
            try
            {
                // No device gives an explicit IsAutoSync = false setting; an exception falls
                // through to a default-constructed SyncSetting.
                if (IsDeviceAvailable())
                {
                    return remoteProxy.GetSyncSetting(deviceUUID);
                }
                else
                {
                    return new SyncSetting() { IsAutoSync = false };
                }
                
            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][GetSetting]" + e.Message);
            }
           
            return new SyncSetting();
        }

        /// <summary>
        /// Its (object) signature fits a timer callback; it refreshes the cached auto-sync flag and
        /// status only while a device is available.
        /// </summary>
        private void CheckTimer(object p)
        {
            try
            {
                if (IsDeviceAvailable())
                {
                    this.IsAutoSync = remoteProxy.GetSyncSetting(deviceUUID).IsAutoSync;
                    this.SyncStatus = remoteProxy.GetSyncStatus(deviceUUID);
                }
                else
                {
                    // 防止连接不上手机的情况下，等待超时导致的UI界面死锁
                    return;
                }
            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][CheckTimer]" + e.Message);
            }
        }

        /// <summary>
        /// Registers this object as the service's progress callback; any exception is logged and
        /// reported as a failed connection.
        /// </summary>
        private bool ConnectChannel()
        {
            try
            {
                return remoteProxy.Connect(this, clientUUID);
            }
            catch (Exception e)
            {
                Log.Message("[PhotoSyncClient][ConnectChannel]" + e.ToString());
                return false;
            }
        }

        private bool InitChannel()
        {
            try
            {
                // Only the assignment can fail here; returning true lets the constructor record
                // the channel as initialised.
                remoteProxy = SyncService.Instance;
                Log.Message("[PhotoSyncClient][InitChannel] Npc SyncService init");

                return true;

            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][InitChannel]" + e.Message);
                return false;
            }
        }
        /// <summary>
        /// The whole import runs on a background task, so the caller returns at once and failures
        /// are only logged.
        /// </summary>
        public void ImportToLocalAlbum(List<FileTransferItem> lst)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    Log.Message("[PhotoSyncClient][ImportResourceToLocalAlbum] Call EnterFileTransferMode");
                    
                    // The result is ignored; the call is made so that an empty deviceUUID gets
                    // filled from the first connected device.
                    IsDeviceAvailable();

                    if (lst != null && lst.Count > 0)
                    {
                        int i = 0;
                        // Sends the list in batches of 100. With 250 items: i=0 sends items 0–99,
                        // i=1 sends 100–199, i=2 sends 200–249, then 3*100 <= 250 is false and the
                        // loop ends after three calls.
                        do
                        {
                            remoteProxy.Download(lst.Skip(i * 100).Take(100).ToList(), deviceUUID, clientUUID);
                            i++;
                        } while (i*100 <= lst.Count);
                    }
                    Log.Message("[PhotoSyncClient][ImportResourceToLocalAlbum] calling remoteProxy.ExitFileTransferMode");
                }
                catch(Exception e)
                {
                    Log.Message("[PhotoSyncClient][ImportResourceToLocalAlbum]"+e.Message);
                }

            });
        }

        public void CancelImport()
        {
            try
            {
                Log.Message("[PhotoSyncClient][ImportResourceToLocalAlbum] user cancel request.");
                // A stop is sent only while a download progress sink exists; clearing it first
                // makes ReportFileTransferProgress drop further reports.
                if(DataSource.Current.CurFileDownloadProgress != null)
                {
                                DataSource.Current.CurFileDownloadProgress = null;
                    remoteProxy.StopFileOperation(deviceUUID);
                }
              

            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][CancelImport]" + e.Message);
            }
           
        }

        /// <summary>
        /// Short-circuits: a known deviceUUID returns true without any remote query.
        /// </summary>
        private bool IsDeviceAvailable()
        {
            return !String.IsNullOrEmpty(deviceUUID) || IsPhoneConnected();
        }

        public bool IsPhoneConnected()
        {

            try {
                var devices = remoteProxy.GetConnectedDevices();
                if (devices != null && devices.Count > 0)
                {
                    // Takes the first device in the list and keeps it even if the name lookup
                    // below comes back empty.
                    deviceUUID = devices[0];
                    Log.Message("[PhotoSyncClient][IsPhoneConnected]" + devices[0]);
                }
                else
                {
                    return false;
                }
                
                var phoneName = remoteProxy.GetConnectedDeviceName(deviceUUID);
                
                // Connected means the service returned a non-empty name for that device.
                return !String.IsNullOrEmpty(phoneName);


            }
            catch  (Exception e)
            {
                Log.Message("[PhotoSyncClient][IsPhoneConnected]" + e.Message);
            }
            return false;
        }

        

        #region ISyncProgressCallBack

        public void PhoneConnectStatusChange(bool isConnected,string deviceUUID, string deviceName, bool isAutoSync)
        {
            // A disconnect of a device other than the current one leaves the state alone.
            if (!isConnected && deviceUUID != this.deviceUUID) return;
            // On disconnect the cached state is reset to a no-device state: auto-sync off, status
            // disconnected, id and name cleared.
            if (!isConnected)
            {
                this.IsAutoSync = false;
                SyncStatus = FileSyncStatus.Sync_Error_Disconnet;
                this.deviceUUID = "";
                this.isConnected = false;

                this.ConnectedDeviceName = string.Empty;

            }
            else
            {
                // On connect the new device replaces whatever device was cached before.
                this.deviceUUID = deviceUUID;
                this.ConnectedDeviceName = deviceName;
                this.isConnected = true;
            }
        }


        public void Report(SyncProgress progress, string deviceUUID)
        {
            try
            {
                Log.Message("[PhotoSyncClient][Report] syncProgress.Current:{0} ,syncProgress.Total:{1},syncProgress.Status:{2}",
                                                    progress.Current, progress.Total, progress.Status);
                // Any non-error status is taken to mean auto-sync is running; Sync_Error and
                // Sync_Error_Disconnet turn it off.
                this.SyncStatus = progress.Status;

                if (SyncStatus == FileSyncStatus.Sync_Error ||
                    SyncStatus == FileSyncStatus.Sync_Error_Disconnet)
                {
                    IsAutoSync = false;
                }
                else
                {
                    IsAutoSync = true;
                }

                // Handlers run on a separate task, so a slow subscriber does not hold up the
                // service's callback.
                Task.Factory.StartNew(() =>
                {
                    syncProgressUpdated?.Invoke(progress);
                });
                
            }
            catch(Exception e)
            {
                Log.Message("[PhotoSyncClient][OnProgress]" + e.Message);
            }
        }

        public void ReportFileTransferProgress(IxdaLia.DataContract.WcfIxdaLiaDataContract.ProgressArgs e, string deviceUUID)
        {
            // Does nothing after CancelImport has cleared the progress sink.
            DataSource.Current.CurFileDownloadProgress?.Report(e);
        }

        public void CanFileOverSize()
        {
            Log.Message("[CanFileOverSize] try to get the result");
            // The user is asked on a worker task and the answer is sent to the service afterwards;
            // with several subscribers, invoking the delegate returns the last handler's result.
            Task.Run(() => {
                var bCanFileOverSize = this.canFileOverSizeHandler.Invoke();
                SetCanFileOverSizeDecesion(bCanFileOverSize);
            });
            
        }

        public void SetCanFileOverSizeDecesion(bool bCanFileOverSize)
        {
            remoteProxy.SetCanFileOverSize(bCanFileOverSize, deviceUUID);
        }
        public void SetConflictDesision(UserDecision ud)
        {
            remoteProxy.SetConflictUserDecision(ud, deviceUUID);
        }

        /// <summary>
        /// Once the user's decision is sent, UDStop also cancels the running import and closes the
        /// current transfer, in that order.
        /// </summary>
        public void ConflictDecsionRequired(string path)
        {
            Log.Message("[UserDecision] entered win10 FileOperationHelper.ConflictDecide  " + path);
            Task.Run(() =>
            {
                Log.Message("[UserDecision] asking user for conflict decision  " + path);
                var ud = FileOperationHelper.ConflictDecide(path);
                this.SetConflictDesision(ud);
                if(ud == UserDecision.UDStop) {
                    this.CancelImport();
                    FileOperationHelper.CloseCurrentFransfer();
                }
            });
        }
        /// <summary>
        /// Photo changes from the service are accepted and ignored.
        /// </summary>
        public void PhotoChanged(string relativePathName, int type, string deviceUUID)
        {
        }

        /// <summary>
        /// Star changes are accepted and ignored.
        /// </summary>
        public void StarChanged(string path, bool isStar, uint orientation)
        {
         
        }

        #endregion ISyncProgressCallBack
    }
}
