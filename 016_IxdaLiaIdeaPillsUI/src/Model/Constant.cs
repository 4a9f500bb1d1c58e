namespace IxdaLia.IdeaPills.UI.Model
{
    public static class Constant
    {
        /// <summary>Most attachments one note may hold.</summary>
        public const int MAX_ACCESSORYNUMBER = 14;
    }
}
