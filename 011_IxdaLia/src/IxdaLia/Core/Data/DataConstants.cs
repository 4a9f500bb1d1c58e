namespace IxdaLia.Core.Data
{
    /// <summary>
    /// Path separators: the phone's forward slash and the PC's backslash.
    /// </summary>
    public static class DataConstants
    {
        public const string SPLASH = "/";
        public const string BACK_SPLASH = "\\";
    }
}
