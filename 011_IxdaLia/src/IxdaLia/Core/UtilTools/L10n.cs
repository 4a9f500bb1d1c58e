namespace IxdaLia.Core.UtilTools
{
    /// <summary>
    /// Log texts; Exception takes the failed call's name and the exception.
    /// </summary>
    public static class L10n
    {
        public const string Exception = "{0} exception: {1}";
    }
}
