namespace IxdaLia.IdeaPills.Core
{
    /// <summary>
    /// Date groups a new planned note is shown under until the store groups it: the names of
    /// PillDateGroup values.
    /// </summary>
    public static class IdeaPillsDateGroup
    {
        public static readonly string Tomorrow = PillDateGroup.PillDateGroupTomorrow.ToString();

        public static readonly string AfterTommorrow = PillDateGroup.PillDateGroupFuture.ToString();
    }
}
