namespace IxdaLia.IdeaPills.Cloud
{
    /// <summary>
    /// The delete_status argument of IdeaPillDB.RemoveIdeaPills: 1 moves notes to the bin, 2 marks
    /// them deleted for sync, 3 removes the rows.
    /// </summary>
    static class RemoveReason
    {
        public const int PHYSICAL_DELETE = 3;
    }
}
