namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Culture names of the supported user interface languages.
    /// </summary>
    public static class SFSupportedLanguageDomain
    {
        public const string zh = "zh-CN";
    }
}
