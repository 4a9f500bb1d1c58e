namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Keys of localized strings in the application resources.
    /// </summary>
    public static class LocalizeResource
    {
        /// <summary>
        /// Each value must match a resource key exactly. Lookups go by string, so a typo only shows
        /// up at run time.
        /// </summary>
        public const string IdeaPills_AlterCaption = "IdeaPills_AlterCaption";
        public const string IdeaPills_AlterClear_Message = "IdeaPills_AlterClear_Message";
        public const string IdeaPills_ErrorToSearch_Message = "IdeaPills_ErrorToSearch_Message";
        public const string IdeaPills_FindResult = "IdeaPills_FindResult";
        public const string Loading = "Loading";
        public const string login_view_smtcloud = "login_view_smtcloud";
        public const string title_login = "title_login";
    }
}
