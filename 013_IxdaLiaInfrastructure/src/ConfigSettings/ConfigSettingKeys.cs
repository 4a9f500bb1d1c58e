namespace IxdaLia.Infrastructure.ConfigSettings
{
    /// <summary>
    /// Names and values of user settings saved by the notes views.
    /// </summary>
    public static class ConfigSettingKeys
    {
        public const string SetSetting = "SetSetting";
        public const string IdeaPillsFilterByCurrentNavigationPill = "IdeaPillsFilterByCurrentNavigationPill";
        public const string NotchecIdeaPillsFilterByCurrentNavigationPill = "NotchecIdeaPillsFilterByCurrentNavigationPill";
    }
}
