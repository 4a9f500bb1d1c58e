namespace IxdaLia.IdeaPills.DB
{
    /// <summary>
    /// What a pill kept in the shared-pill table is: only shared and referenced pills are stored there.
    /// </summary>
    public enum PillOperType
    {
        None = 0,
        Share = 1,
        Reference = 2,
    }
}
