namespace IxdaLia.UIDetector
{
    /// <summary>
    /// Gets the serial number of the phone found, or of the search that ended (null when none).
    /// </summary>
    internal delegate void MainPageSearchConnectHandler(string serialNum);
}
