namespace IxdaLia.Framework.Devices
{
    public static class DeviceDefine
    {
        /// <summary>
        /// Where the USB message receiver last left the phone's USB connection.
        /// </summary>
        public enum UsbStatus
        {
            UNKOWN,
            GET_CONTROL_ACCESS,
            SAMSUNG_SAVEVI
        }
    }
}
