namespace IxdaLia.Modules.Audio.Views
{
    /// <summary>
    /// Messenger tokens the music view sends to the main window.
    /// </summary>
    public static class PageChange
    {
        public const string ChangeAideAppEnable = "ChangeAideAppEnable";
    }
}
