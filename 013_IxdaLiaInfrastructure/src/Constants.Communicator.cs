using System.IO;

namespace IxdaLia.Infrastructure
{
    public static partial class Constants
    {
        /// <summary>
        /// The program's name, as shown in the driver installer's title and log hints.
        /// </summary>
        public const string AppName = "IxdaLia";

        /// <summary>
        /// Google's vendor id and the accessory-with-adb product id, upper-case hex as compared.
        /// </summary>
        public const string AndroidVID = "18D1";
        public const string AdbPID = "2D01";

        /// <summary>
        /// Device interface class of USB devices, searched for the phone in accessory mode.
        /// </summary>
        public const string strLinkDeviceGUID = "A5DCBF10-6530-11D2-901F-00C04FB951ED";

        /// <summary>
        /// The trusted-devices file lies at ApplicationData + QuavilorFolder + TrustDevicesFile.
        /// </summary>
        public static readonly string QuavilorFolder = Path.DirectorySeparatorChar + "Quavilor" + Path.DirectorySeparatorChar;
        public const string TrustDevicesFile = "TrustDevices.xml";

        /// <summary>
        /// Element and attribute names of the trusted-devices file; DefaultID is the UUID of the
        /// entry that names the last connected device.
        /// </summary>
        public const string Root = "Devices";
        public const string Device = "Device";
        public const string UUID = "UUID";
        public const string Name = "Name";
        public const string Key = "Key";
        public const string LastTrustType = "LastTrustType";
        public const string DefaultID = "Default";
    }
}
