/*
 * Keeps the state that DNS-SD discovery builds up and, on a background loop, reports it to
 * RemoteInterface and raises WifiSFDeviceStateChange for remote clients that appear or vanish. A
 * peer passes through three stores: a cache keyed by service name, filled when the service is
 * found; a service-name-to-host-name binding, added once resolution yields a port; and the final
 * device list, reached when its address is answered. ScanWifiDevices starts a task that runs about
 * once a second. The task checks the network through WifiDetector and pushes the final device tags
 * and any queued clear tags to RemoteInterface. It then compares RemoteInterface's ready remote
 * clients with the ones already announced.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxdaLia.Infrastructure;
using IxdaLia.SFCommunicator;
using IxdaLia.DataContract.WifiDataContract;
using IxdaLia.WifiScan;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;

namespace IxdaLia.WifiScan.Dns
{
    sealed internal class WifiWorkManager
    {
        /// <summary>
        /// Peers by service name, held from the find until the service is lost or rejected for a
        /// zero port. A repeat find replaces the entry rather than merging into it.
        /// </summary>
        private Dictionary<string, PeerData> m_discoveredPeerDataCache;
        /// <summary>
        /// Maps service name to the resolved host name. PickupPeerDataFrom searches its values in
        /// reverse to go from a host back to a peer.
        /// </summary>
        private Dictionary<string, string> m_hostNameIpBinding;
        /// <summary>
        /// Peers with an address, kept unique by DeviceIpPortTag. Every detection cycle sends their
        /// tags to RemoteInterface.
        /// </summary>
        private List<PeerData> m_finalWifiDevices;
        private Task m_detectWifiDevicesTask;
        /// <summary>
        /// The scan task reads this flag on each pass. Clearing it ends the loop after the current
        /// pass and its pause.
        /// </summary>
        private bool m_wifiScanLoop;
        /// <summary>
        /// Peers removed because their service was lost. They wait here until the next cycle
        /// reports them as clear tags, and the list is then emptied.
        /// </summary>
        private List<PeerData> m_clearDevices;
        /// <summary>
        /// Remote clients already announced as found, keyed as RemoteInterface keys them. Each
        /// cycle compares them against its ready set.
        /// </summary>
        private Dictionary<string, SFRemoteClientBaseInfo> m_finalRemoteClients;
        public event RaiseRemoteClientHandler WifiSFDeviceStateChange;
        /// <summary>
        /// Scratch list reused each cycle, because entries cannot be removed from a dictionary
        /// while it is being enumerated.
        /// </summary>
        private List<string> m_temporaryRemovedList;
        /// <summary>
        /// The lock is static, so all instances share it. It keeps CleanRemoteClient and a
        /// detection cycle from working on m_finalRemoteClients at the same time.
        /// </summary>
        private static object syncHelper = new object();

        public WifiWorkManager()
        {
            m_clearDevices = new List<PeerData>();
            m_temporaryRemovedList = new List<string>();
            m_discoveredPeerDataCache = new Dictionary<string, PeerData>();
            m_hostNameIpBinding = new Dictionary<string, string>();
            m_finalWifiDevices = new List<PeerData>();
            m_finalRemoteClients = new Dictionary<string, SFRemoteClientBaseInfo>();
        }

        /// <summary>
        /// Adds or replaces by FoundServiceName, so the latest find for a name wins.
        /// </summary>
        public void UpdateDevice(PeerData peerData)
        {
            if (!m_discoveredPeerDataCache.ContainsKey(peerData.FoundServiceName))
            {
                m_discoveredPeerDataCache.Add(peerData.FoundServiceName, peerData);
            }
            else
            {
                m_discoveredPeerDataCache[peerData.FoundServiceName] = peerData;
            }
        }
        public void RemoveUpdatedDevice(string key)
        {
            if (m_discoveredPeerDataCache.ContainsKey(key))
            {
                m_discoveredPeerDataCache.Remove(key);
            }
        }
        public bool IsPeerDataExist(string key)
        {
            return m_discoveredPeerDataCache.ContainsKey(key);
        }
        public PeerData FindPeerData(string key)
        {
            if (m_discoveredPeerDataCache.ContainsKey(key))
            {
                return (m_discoveredPeerDataCache[key]);
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Looks up a peer from its host name. If several service names are bound to the same host,
        /// the loop keeps the last one enumerated. It returns null when the host is unbound or its
        /// service name is no longer cached.
        /// </summary>
        public PeerData PickupPeerDataFrom(string hostName)
        {
            string foundServiceName = string.Empty;
            PeerData peerData = null;
            if (m_hostNameIpBinding.ContainsValue(hostName))
            {
                foreach (KeyValuePair<string, string> myVar in m_hostNameIpBinding)
                {
                    if (myVar.Value == hostName)
                    {
                        foundServiceName = myVar.Key;
                    }
                }
                if (!string.IsNullOrEmpty(foundServiceName))
                {
                    if (m_discoveredPeerDataCache.ContainsKey(foundServiceName))
                    {
                        peerData = m_discoveredPeerDataCache[foundServiceName];
                    }
                }
            }
            return peerData;
        }
        /// <summary>
        /// Records only the service-to-host binding. The peer enters the final list later, in
        /// AddPeerToFinalWifiDevices, once its address is known.
        /// </summary>
        public void UpdateFinalWifiDevice(PeerData peerdata)
        {
            if (!m_hostNameIpBinding.ContainsKey(peerdata.FoundServiceName))
            {
                m_hostNameIpBinding.Add(peerdata.FoundServiceName, peerdata.HostName);
            }
            else
            {
                m_hostNameIpBinding[peerdata.FoundServiceName] = peerdata.HostName;
            }
        }
        public void RemoveFinalWifiDevice(string serviceName)
        {
            if (m_hostNameIpBinding.ContainsKey(serviceName))
            {
                m_hostNameIpBinding.Remove(serviceName);
            }
        }
        public void AddPeerToFinalWifiDevices(PeerData peerData)
        {
            if (!IsPeerDataToFinalDevicesList(peerData.DeviceIpPortTag))
            {
                m_finalWifiDevices.Add(peerData);
                Log.Message("Wifi Peer Device Found - " + peerData.DeviceIpPortTag);
            }
        }
        /// <summary>
        /// Returns the first final device with this host name. An exception during the search, such
        /// as from a peer whose HostName is null, is logged and yields null.
        /// </summary>
        public PeerData GetPeerData(string hostName)
        {
            try
            {
                foreach (PeerData tPeerData in m_finalWifiDevices)
                {
                    if (tPeerData.HostName.Equals(hostName))
                    {
                        return tPeerData;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Message("-----GetPeerData()" + ex.ToString());
            }
            return null;
        }
        /// <summary>
        /// Removes a peer from every store: first from the final list through its host binding,
        /// then from the binding and from the cache. With temporaryRemove, the removed final device
        /// is queued in m_clearDevices. A peer that never reached the final list is not queued.
        /// </summary>
        public void RemovePeerData(string serviceName,bool temporaryRemove= false)
        {
            PeerData peerData = null;
            if (m_hostNameIpBinding.ContainsKey(serviceName))
            {
                string hostName = m_hostNameIpBinding[serviceName];
                peerData = GetPeerData(hostName);
                if (peerData != null)
                {
                    m_finalWifiDevices.Remove(peerData);
                    Log.Message("Remove Wifi Peer Device  - " + peerData.DeviceIpPortTag);
                }
                m_hostNameIpBinding.Remove(serviceName);
            }
            if (m_discoveredPeerDataCache.ContainsKey(serviceName))
            {
                m_discoveredPeerDataCache.Remove(serviceName);
            }
            if(peerData!=null && temporaryRemove)
            {
                m_clearDevices.Add(peerData);
            }
        }
        /// <summary>
        /// Removes each final device whose tag equals ip and returns whether any matched. Devices
        /// removed here are not queued as clear tags.
        /// </summary>
        public bool TryRemoveWifiDevice(string ip)
        {
            bool ret = false;
            // snapshot refers to the same list, not a copy. RemovePeerData may already have
            // removed the entry and shifted later ones down, so index i is removed only if it
            // still holds a matching tag.
            List<PeerData> snapshot = m_finalWifiDevices;
            for (int i = 0; i < snapshot.Count; ++i)
            {
                if (snapshot[i].DeviceIpPortTag == ip)
                {
                    RemovePeerData(snapshot[i].FoundServiceName);
                    if(snapshot.Count> i && snapshot[i].DeviceIpPortTag == ip)
                    {
                        m_finalWifiDevices.RemoveAt(i);
                    }                   
                    ret = true;
                }
            }
            return ret;
        }
        private bool IsPeerDataToFinalDevicesList(string ip)
        {
            foreach (PeerData tPeerData in m_finalWifiDevices)
            {
                if (tPeerData.DeviceIpPortTag.Equals(ip))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Empties all peer stores but leaves m_finalRemoteClients, which CleanRemoteClient
        /// handles.
        /// </summary>
        public void CleanDevices()
        {
            m_finalWifiDevices.Clear();
            m_hostNameIpBinding.Clear();
            m_discoveredPeerDataCache.Clear();
            m_clearDevices.Clear();
        }
        /// <summary>
        /// Raises SFWiFiChanged for every known remote client before forgetting it, so listeners
        /// see each one leave. Holding the lock keeps this from interleaving with a detection
        /// cycle.
        /// </summary>
        public void CleanRemoteClient()
        {
            lock (syncHelper)
            {
                foreach (KeyValuePair<string, SFRemoteClientBaseInfo> tPeer in m_finalRemoteClients)
                {
                    WifiSFDeviceStateChange?.Invoke(RemoteClientState.SFWiFiChanged, tPeer.Value);
                }
                m_finalRemoteClients.Clear();
            }
        }
        /// <summary>
        /// A new task starts only when none exists or the last one has finished. If the flag is set
        /// again while an old task is still running, that task simply continues.
        /// </summary>
        public void ScanWifiDevices()
        {
            if (!m_wifiScanLoop)
            {
                m_wifiScanLoop = true;
                if (m_detectWifiDevicesTask == null || m_detectWifiDevicesTask.IsCompleted)
                {
                    m_detectWifiDevicesTask = new Task(this.ScanWifiDevicesTask);
                    m_detectWifiDevicesTask.Start();
                }
            }
        }
        public void TerminateWifiDevicesScanning()
        {
            m_wifiScanLoop = false;
        }
        /// <summary>
        /// In a cycle where WifiDetector reports no network, nothing is pushed or compared.
        /// </summary>
        private void DetectWifiDevices()
        {
            if (WifiDetector.Ins.ScanNetwork())
            {
                List<PeerData> snapshot = m_finalWifiDevices;
                for (int i = 0; i < snapshot.Count; ++i)
                {
                    RemoteInterface.Ins.AddWifiRmoteClientTag(ConnectionTypeEnum.WIFI, snapshot[i].DeviceIpPortTag);
                }

                // Clear tags are sent once, and the queue is emptied right after.
                for (int i = 0; i < m_clearDevices.Count; ++i)
                {
                    RemoteInterface.Ins.AddtoClearClientTag(ConnectionTypeEnum.WIFI, m_clearDevices[i].DeviceIpPortTag);
                }
                m_clearDevices.Clear();

                try
                {
                    // If the lock is not taken within 300 ms, this cycle is skipped. The finally
                    // block exits only when the lock was actually taken.
                    if (!System.Threading.Monitor.TryEnter(syncHelper, 300))
                    {
                        return;
                    }
                    // Example: with known {A, B} and ready {B, C}, C is added and raised as
                    // SFClientFound, A is raised as SFWiFiChanged and removed, and B is left
                    // alone. A null ready set changes nothing.
                    Dictionary<string, SFRemoteClientBaseInfo> tempPeerInformationBase = RemoteInterface.Ins.GetReadyWifiRemoteClients();
                    m_temporaryRemovedList.Clear();
                    if (tempPeerInformationBase != null)
                    {
                        foreach (KeyValuePair<string, SFRemoteClientBaseInfo> tPeer in tempPeerInformationBase)
                        {
                            if (!m_finalRemoteClients.ContainsKey(tPeer.Key))
                            {
                                m_finalRemoteClients.Add(tPeer.Key, tPeer.Value);
                                WifiSFDeviceStateChange?.Invoke(RemoteClientState.SFClientFound, tPeer.Value);
                            }
                        }
                        foreach (KeyValuePair<string, SFRemoteClientBaseInfo> tPeer in m_finalRemoteClients)
                        {
                            if (!tempPeerInformationBase.ContainsKey(tPeer.Key))
                            {
                                m_temporaryRemovedList.Add(tPeer.Key);
                                WifiSFDeviceStateChange?.Invoke(RemoteClientState.SFWiFiChanged, tPeer.Value);
                            }
                        }
                        foreach (string tel in m_temporaryRemovedList)
                        {
                            if (m_finalRemoteClients.ContainsKey(tel))
                            {
                                m_finalRemoteClients.Remove(tel);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Message("--Detect_wifi_Devices:" + e.ToString());
                }
                finally
                {
                    if (System.Threading.Monitor.IsEntered(syncHelper))
                    {
                        System.Threading.Monitor.Exit(syncHelper);
                    }
                }
            }
        }
        /// <summary>
        /// Runs until TerminateWifiDevicesScanning clears the flag. An error in one cycle is logged
        /// and the loop continues after the one-second pause. Once the loop ends, CleanDevices
        /// wipes the peer stores.
        /// </summary>
        private void ScanWifiDevicesTask()
        {
            while (m_wifiScanLoop)
            {
                try
                {
                    DetectWifiDevices();
                }
                catch (Exception ex)
                {
                    Log.Message(string.Format("Error : {0} | Stace: {1}", ex.Message, ex.StackTrace));
                }
                System.Threading.Thread.Sleep(1000);
            }                   
            CleanDevices();
        }
    }
}
