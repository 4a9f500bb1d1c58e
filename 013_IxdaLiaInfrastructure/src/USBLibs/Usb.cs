/*
 * Declares a USBDevice holder with a name and an instance ID, but both lookup methods return null
 * without querying anything.
 */
using System.Collections.Generic;
using System.Management;
using System.Windows.Threading;

using Microsoft.Win32;

namespace IxdaLia.Infrastructure.USBLibs
{
    public class USB {
        public class USBDevice {
            internal string Name;
            internal string InstanceID;
        }

        public static List<USBDevice> GetConnectedDevices() {
            return null;
        }

        public static USBDevice FindDeviceByInstanceID(string InstanceID) {
            return null;
        }
    }
}
