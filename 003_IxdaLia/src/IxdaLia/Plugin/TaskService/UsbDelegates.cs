namespace IxdaLia.PlatformCommunicator.PortCommunicator
{
    public static class UsbDataDelegates
    {
        /// <summary>
        /// Gets the device's data text as the detector sent it, e.g. "serial/.../vendor/product".
        /// </summary>
        public delegate void UsbDataHandler(string usbData);
    }

    public static class UsbMessageDelegates
    {
        /// <summary>
        /// Gets the device's serial number, or null when the message carries none.
        /// </summary>
        public delegate void UsbMessageHandler(string message);
    }

    public static class UsbNotifyDelegates
    {
        public delegate void UsbNotifyHandler();
    }
}
