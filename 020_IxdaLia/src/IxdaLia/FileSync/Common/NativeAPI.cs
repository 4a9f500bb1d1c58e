/*
 * Gathers machine details through WMI and the file system. The processor ID of the first processor
 * and the MAC address of the first IP-enabled network adapter are joined and passed to
 * md5.GetMD5WithString. The result is cached in a static field as an identifier. The free space of
 * the drive holding DevicePaths.RootDir is also looked up. Lookup failures are logged and turned
 * into empty strings, so the identifier is still built from whichever parts were found.
 */
using IxdaLia.Core;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.Infrastructure;
using System;
using System.IO;
using System.Management;

namespace IxdaLia.FileSync.Common
{
    public class NativeAPI
    {
        /// <summary>
        /// Cached identifier, empty until GetUniqId first fills it and then returned unchanged on
        /// later calls.
        /// </summary>
        static string _uq = string.Empty;

        private static string GetMacAddress()
        {
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration"))
                {
                    ManagementObjectCollection moc = mos.Get();
                    foreach (ManagementObject mo in moc)
                    {
                        // Takes the first adapter whose IPEnabled value prints as True; a missing
                        // property throws and is handled by the catch below.
                        if (mo["IPEnabled"].ToString() == "True")
                        {
                            string macAddress = mo["MacAddress"].ToString();
                            Log.Message(string.Format("Got Mac Address:{0}", macAddress));
                            return macAddress;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Message(string.Format("Failed to get Mac, error msg:{0}", ex.Message));
            }
            // Reached when no adapter qualifies or when the query throws.
            return string.Empty;
        }

        private static string GetProcessorId()
        {
            var processorId = string.Empty;
            try
            {
                using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT ProcessorId  FROM win32_processor"))
                {
                    foreach (ManagementBaseObject mb in mos.Get())
                    {
                        processorId = ((ManagementObject)mb)["ProcessorId"].ToString();
                        Log.Message(string.Format("Got Processor Id:{0}", processorId));
                        // Only the first result is used.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Message(string.Format("Failed to get processorId, error msg:{0}", ex.Message));
            }
            return processorId;
        }
        public static string GetUniqId()
        {
            if (string.IsNullOrEmpty(_uq))
            {
                // The processor ID comes first, then the MAC address; if either lookup fails, its
                // empty string simply drops out of the input.
                _uq = md5.GetMD5WithString(GetProcessorId() + GetMacAddress());
            }
            return _uq;
        }   

        public static long GetLocalFreeSpace()
        {
            string pathRoot = Path.GetPathRoot(DevicePaths.RootDir);
            long freeSpace = 0;

            foreach (var drive in DriveInfo.GetDrives())
            {
                // Path.GetPathRoot turns, for example, C:\Data\Sync into C:\, which equals
                // DriveInfo.Name for that drive; if no drive matches, 0 is returned, and
                // TotalFreeSpace is in bytes.
                if (drive.Name == pathRoot)
                {
                    freeSpace = drive.TotalFreeSpace;
                }
            }
            return freeSpace;
        }

    }
}
