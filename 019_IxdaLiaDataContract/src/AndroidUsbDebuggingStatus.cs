namespace IxdaLia.DataContract
{
    /// <summary>
    /// Value reported with ReportEvent.UsbDebuggingStatus.
    /// </summary>
    public enum AndroidUsbDebuggingStatus
    {
        Connecting_AOA
    }
}
