namespace IxdaLia.SFException
{
    /// <summary>
    /// Application resource keys the exception view model reads.
    /// </summary>
    public static class AppResource
    {
        /// <summary>
        /// The culture name of the loaded language dictionary (e.g. "en-US"), which names the
        /// folder of the language's images.
        /// </summary>
        public const string CurrentLanguage = "CurrentLanguage";
    }
}
