/*
 * Reports whether the machine has a network and raises WifiChanged with a connection name each
 * time ScanNetwork runs. ScanNetwork first asks the native WLAN API for the SSID of a connected
 * wireless network. Only if none is found does it fall back to a WMI query of
 * Win32_NetworkAdapter. A single eagerly created instance is shared through Ins.
 */
using IxdaLia.Infrastructure;
using SimpleWifi.Win32;
using SimpleWifi.Win32.Interop;
using System;
using System.Management;
using System.Text;

namespace IxdaLia.WifiScan
{
    public delegate void RaiseWifiStateChange(bool isConnected, string ssid);
    public sealed class WifiDetector
    {
        /// <summary>
        /// Created on first use and then kept. If no wireless interface exists at that point, null
        /// is returned on that first call only; later calls go on to enumerate the interfaces.
        /// </summary>
        private WlanClient wifiClient;
        private ManagementObjectSearcher mos;
        public event RaiseWifiStateChange WifiChanged;
        private static WifiDetector ins = new WifiDetector();
        public static WifiDetector Ins
        {
            get
            {
                return ins;
            }
        }
        private WifiDetector()
        {
            mos = new ManagementObjectSearcher("Select * From Win32_NetworkAdapter");
        }
        /// <summary>
        /// Decodes only the first SSIDLength bytes of the fixed SSID buffer, as UTF-8.
        /// </summary>
        private string GetStringForSSID(Dot11Ssid ssid)
        {
            return Encoding.UTF8.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
        }
        private string GetConnectedWifiSSID()
        {
            string ssid = null;
            if (wifiClient == null)
            {
                wifiClient = new WlanClient();
                if (wifiClient.NoWifiAvailable)
                {
                    Log.Message("No Wireless interface available.");
                    return ssid;
                }
            }
            foreach (WlanInterface wlanIface in wifiClient.Interfaces)
            {
                foreach (WlanAvailableNetwork network in wlanIface.GetAvailableNetworkList(WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles))
                {
                    if((network.flags & WlanAvailableNetworkFlags.Connected )== WlanAvailableNetworkFlags.Connected)
                    {
                        ssid= GetStringForSSID(network.dot11Ssid);
                        // The break leaves only the inner loop, so with several interfaces the
                        // SSID of the last interface reporting a connected network is returned.
                        break;
                    }
                }
            }
            return ssid;
        }
        public bool ScanNetwork()
        {
            try
            {
                // A failure while reading the SSID is logged, and the scan falls through to the
                // WMI check instead of ending.
                string ssid = null;
                try
                {
                    ssid = GetConnectedWifiSSID();
                }
                catch (Exception e)
                {
                    Log.Message("---GetConnectedWifiSSID: " + e.ToString());
                }
                if (!string.IsNullOrEmpty(ssid))
                {
                    WifiChanged?.Invoke(true, ssid);
                    return true;
                }

                // Every Win32_NetworkAdapter row is reported as connected, whatever its type or
                // status; a row without a connection name is skipped.
                ManagementObjectCollection collection = mos.Get();
                if (collection.Count > 0)
                {
                    foreach (ManagementObject adapter in collection)
                    {
                        if (adapter.Properties["NetConnectionID"].Value == null)
                            continue;
                        ssid = adapter.Properties["NetConnectionID"].Value.ToString();
                        WifiChanged?.Invoke(true, ssid);
                    }
                    // Returns true whenever the query yields any rows, even if none had a
                    // connection name and no event was raised.
                    return true;
                }
                else
                {
                    WifiChanged?.Invoke(false, null);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported as disconnected.
                WifiChanged?.Invoke(false, null);
                Log.Message("Errors occured in scanning network " + ex.ToString());
            }
            return false;
        }
    }
}
