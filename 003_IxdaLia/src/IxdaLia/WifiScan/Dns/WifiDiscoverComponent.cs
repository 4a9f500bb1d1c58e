/*
 * Discovers services of one DNS-SD type through Bonjour and moves each one through three
 * asynchronous steps that feed a WifiWorkManager. StartWifiDiscoveryScan opens a browse. Each
 * found name is resolved to a host name and port, and a host with a nonzero port then gets an
 * A-record query whose answer supplies the IPv4 address. All callbacks come through the one
 * DNSSDEventManager wired in the constructor. Pending Resolve and QueryRecord operations are kept
 * in two dictionaries so a finished or repeated operation can be stopped. The work manager carries
 * the peer between steps: its service cache links found to resolved, and its service-to-host
 * binding links resolved to the address answer.
 */
using System;
using Bonjour;
using IxdaLia.Infrastructure;
using System.Net;
using IxdaLia.DataContract.WifiDataContract;

namespace IxdaLia.WifiScan.Dns
{
    sealed internal class WifiDiscoverComponent
    {
        /// <summary>
        /// Receives the callbacks for the browse, resolve and query operations started here,
        /// because each of those calls passes it as the event sink.
        /// </summary>
        private DNSSDEventManager m_eventManager;
        /// <summary>
        /// Created on each start and used to open the browse and the resolves. It is null while no
        /// scan is running.
        /// </summary>
        private DNSSDService m_service;
        private DNSSDService m_browser;
        /// <summary>
        /// True while a browse is open; StartWifiDiscoveryScan returns it and checks it so that a
        /// second browse is not opened.
        /// </summary>
        private bool m_browsePending;
        private bool m_runPending;
        private WifiWorkManager m_workManager;
        /// <summary>
        /// Pending resolve operations keyed by service name. An entry is stopped and removed when
        /// its result arrives, or stopped and replaced when the same name is found again.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, DNSSDService> m_resolvers;
        /// <summary>
        /// Pending A-record queries keyed by host name, closed the same way when their answer
        /// arrives.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, DNSSDService> m_addressers;
        private object cs_ServiceResolver;
        private string m_serviceType;

        /// <summary>
        /// The handlers are subscribed once here, so repeated start and stop cycles reuse the same
        /// event manager.
        /// </summary>
        public WifiDiscoverComponent(WifiWorkManager workManager, string serviceType)
        {
            m_workManager = workManager;
            m_serviceType = serviceType;
            m_resolvers = new System.Collections.Generic.Dictionary<string, DNSSDService>();
            m_addressers = new System.Collections.Generic.Dictionary<string, DNSSDService>();
            cs_ServiceResolver = new object();
            m_eventManager = new DNSSDEventManager();
            m_eventManager.ServiceFound += serviceBrowser_ServiceFound;
            m_eventManager.ServiceLost += serviceBrowser_ServiceLost;
            m_eventManager.ServiceResolved += service_Resolved;
            m_eventManager.QueryRecordAnswered += qr_QueryRecordAnswered;
            m_eventManager.OperationFailed += eventManager_OperationFailed;
        }

        /// <summary>
        /// The found name is cached through UpdateDevice only after Resolve starts without
        /// throwing, so a failed resolve leaves no peer for service_Resolved to pick up.
        /// </summary>
        void serviceBrowser_ServiceFound(DNSSDService service, DNSSDFlags flags, uint ifIndex, string serviceName, string regType, string domain)
        {
            PeerData peerData = new PeerData();
            peerData.FoundServiceName = serviceName;
            peerData.Domain = domain;
            peerData.RegType = regType;
            peerData.InterfaceIndex = ifIndex;
            peerData.Flags = flags;
            peerData.Address = null;
            try
            {
                DNSSDService resolver = m_service.Resolve(0, peerData.InterfaceIndex, peerData.FoundServiceName, peerData.RegType, peerData.Domain, m_eventManager);
                if (!m_resolvers.ContainsKey(serviceName))
                {
                    m_resolvers.Add(serviceName, resolver);
                }
                else
                {
                    // A repeat find of the same name stops the earlier resolve before its handle
                    // is replaced, so at most one resolve per name stays open.
                    m_resolvers[serviceName]?.Stop();
                    m_resolvers[serviceName] = resolver;
                }
                m_workManager.UpdateDevice(peerData);
            }
            catch (Exception ex)
            {
                Log.Message("ServiceFound Bonjour DNSService.Resolve() " + ex.ToString());
            }
        }
        void service_Resolved(DNSSDService sref, DNSSDFlags flags, uint ifIndex, string fullname, string hosttarget, ushort port, TXTRecord txtRecord)
        {
            // Example: fullname "My\032Box._x._tcp.local." gives "My\032Box" and then "My Box",
            // which is the same form the browse callback passed as serviceName. A fullname without
            // a '.' makes Substring throw, and no try surrounds this line.
            string key = fullname.Substring(0, fullname.IndexOf('.')).Replace("\\032", " ");
            if (m_resolvers.ContainsKey(key))
            {
                m_resolvers[key]?.Stop();
                m_resolvers[key] = null;
                m_resolvers.Remove(key);
            }
            PeerData peerData = m_workManager.FindPeerData(key);
            if (peerData != null)
            {
                peerData.HostName = hosttarget;
                peerData.Flags = flags;
                peerData.Port = port;
                // A port of 0 is treated as unusable. The name is dropped from the service cache
                // and no address query follows.
                if (peerData.Port > 0)
                {
                    try
                    {
                        // The query is keyed by host name. UpdateFinalWifiDevice binds the service
                        // name to that host, which lets the address answer be traced back to this
                        // peer.
                        DNSSDService dNSSDService = sref.QueryRecord(0, peerData.InterfaceIndex, peerData.HostName, DNSSDRRType.kDNSSDType_A, DNSSDRRClass.kDNSSDClass_IN, m_eventManager);
                        if (!m_addressers.ContainsKey(hosttarget))
                        {
                            m_addressers.Add(hosttarget, dNSSDService);
                        }
                        else
                        {
                            m_addressers[hosttarget]?.Stop();
                            m_addressers[hosttarget] = dNSSDService;
                        }
                        m_workManager.UpdateFinalWifiDevice(peerData);
                    }
                    catch (Exception ex)
                    {
                        Log.Message("ServiceResolve Bnjour DNSService.Resolve()" + ex.ToString());
                    }
                }
                else
                {
                    m_workManager.RemoveUpdatedDevice(key);
                }
            }
        }
        /// <summary>
        /// The answer's fullName is the queried host name, so the pending query is closed and the
        /// peer is recovered through the service-to-host binding.
        /// </summary>
        void qr_QueryRecordAnswered(DNSSDService sref, DNSSDFlags flags, uint ifIndex, string fullName, DNSSDRRType rrtype, DNSSDRRClass rrclass, object rdata, uint ttl)
        {
            if(m_addressers.ContainsKey(fullName))
            {
                m_addressers[fullName]?.Stop();
                m_addressers[fullName] = null;
                m_addressers.Remove(fullName);
            }
            PeerData peerData = m_workManager.PickupPeerDataFrom(fullName);
            if (peerData != null)
            {
                // The A-record data is four bytes in network order. On a little-endian machine
                // {192,168,1,10} reads as 0x0A01A8C0, which IPAddress(long) turns back into
                // 192.168.1.10.
                uint ipValue = BitConverter.ToUInt32(rdata as byte[], 0);
                peerData.Address = new System.Net.IPAddress(ipValue);
                m_workManager.AddPeerToFinalWifiDevices(peerData);
            }
        }
        void eventManager_OperationFailed(DNSSDService service, DNSSDError error)
        {
            Log.Message("WiFiDiscoveryComponent Bonjour service Error" + error.ToString());
        }
        /// <summary>
        /// A lost service is removed with temporaryRemove set, so a peer that had reached the final
        /// list is queued as a clear tag for the next detection cycle.
        /// </summary>
        void serviceBrowser_ServiceLost(DNSSDService service, DNSSDFlags flags, uint ifIndex, string serviceName, string regType, string domain)
        {
            try
            {
                m_workManager.RemovePeerData(serviceName, true);
            }
            catch (Exception ex)
            {
                Log.Message("-----ServiceBrowser_ServiceLost() " + ex.ToString());
            }           
        }

        /// <summary>
        /// A browse is opened only when none is open, so a second call while scanning just returns
        /// true. If creating the service or the browse throws, the method returns false and
        /// m_runPending stays true.
        /// </summary>
        public bool StartWifiDiscoveryScan()
        {
            try
            {
                m_runPending = true;
                if (m_runPending && !m_browsePending)
                {
                    m_service = new DNSSDServiceClass();
                    m_browser = m_service.Browse(0, 0u, m_serviceType, null, m_eventManager);
                    m_browsePending = true;
                    Log.Message("Wifi Discovery start scanning...");
                }
            }
            catch (Exception ex)
            {
                Log.Message("some error occured when scanning " + ex.ToString());
            }
            return m_browsePending;
        }
        /// <summary>
        /// This does nothing unless a start created the service. The browse is stopped before the
        /// service that started it, and both flags are reset so the next start opens a new browse.
        /// </summary>
        public void StopWifiDiscoveryScan()
        {
            try
            {
                if (m_service != null && m_runPending)
                {
                    m_browser?.Stop();
                    m_browser = null;
                    m_service?.Stop();
                    m_service = null;
                    m_runPending = false;
                    m_browsePending = false;
                    Log.Message("Wifi Discovery stop scanning...");
                }
            }
            catch (Exception ex)
            {
                Log.Message("----StopWifiDiscoveryScan() " + ex.ToString());
            }
        }
    }
}
