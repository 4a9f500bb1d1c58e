namespace IxdaLia.Infrastructure.IxdaLiaSetting
{
    /// <summary>
    /// Messenger tokens of the notes views.
    /// </summary>
    public static class MessageSectionKeys
    {
        /// <summary>
        /// The messenger matches tokens by value, so each value must stay unique. A sender and its
        /// receivers must use the same constant.
        /// </summary>
        public const string UpdateCacheCount = "UpdateCacheCount";
        public const string IdeaPillsListScrollToTop = "IdeaPillsListScrollToTop";
        public const string IsInsertIdeaPillToIdeaPillsList = "IsInsertIdeaPillToIdeaPillsList";
        public const string IsInsertIdeaPillToEditList = "IsInsertIdeaPillToEditList";
        public const string IndexToIdeaPill = "IndexToIdeaPill";
        public const string ContextMenuSetPlanTime = "ContextMenuSetPlanTime";
        public const string NoIdeaPillShowByCurrentSelectNavigation = "NoIdeaPillShowByCurrentSelectNavigation";
    }
}
