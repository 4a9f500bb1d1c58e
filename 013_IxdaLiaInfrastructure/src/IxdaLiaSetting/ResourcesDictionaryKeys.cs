namespace IxdaLia.Infrastructure.IxdaLiaSetting
{
    /// <summary>
    /// Keys of the notes views' resources (strings, context menus) and the tags that name their
    /// menu items.
    /// </summary>
    public static class ResourcesDictionaryKeys
    {
        public const string EmptyContent = "EmptyContent";
        public const string FilterByCurrentNavigationPill = "FilterByCurrentNavigationPill";
        public const string IdeaTips = "IdeaTips";
        public const string IdeaPillSetPlanTime = "IdeaPillSetPlanTime";
        public const string IdeaPillCopy = "IdeaPillCopy";
        public const string IdeaPillContextMenu = "IdeaPillContextMenu";
        public const string RecycledContextMenu = "RecycledContextMenu";
    }
}
