namespace IxdaLia.Loader
{
    /// <summary>
    /// Messenger tokens of the main window.
    /// </summary>
    public static class MKConstant
    {
        public const string ShowUSBViewIndex = "ShowUSBViewIndex";
    }
}
