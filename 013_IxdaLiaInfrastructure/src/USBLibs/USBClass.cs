using System.Collections.Generic;
using System.Management;

namespace IxdaLia.Infrastructure.USBLibs
{
    /// <summary>
    /// Looks up plugged-in USB devices by vendor and product id through Windows' device list.
    /// </summary>
    public class USBClass
    {
        public class DeviceProperties
        {
            public string DeviceID;
        }

        public static void GetUSBDevice(uint vid, uint pid, ref List<DeviceProperties> list)
        {
            // Example: vid 0x18D1 and pid 0x2D01 give USB\\VID_18D1&PID_2D01%. WQL reads the
            // doubled backslash as one, and % matches the rest.
            string prefix = string.Format("USB\\\\VID_{0:X4}&PID_{1:X4}%", vid, pid);
            using (var searcher = new ManagementObjectSearcher("SELECT DeviceID FROM Win32_PnPEntity WHERE DeviceID LIKE '" + prefix + "'"))
            {
                foreach (ManagementBaseObject device in searcher.Get())
                {
                    // Results are appended and list is never cleared, so list must not be null.
                    list.Add(new DeviceProperties { DeviceID = (string)device["DeviceID"] });
                }
            }
        }
    }
}
