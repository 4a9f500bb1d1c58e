namespace IxdaLia.IdeaPills.DB
{
    public partial class IdeaPillDB
    {
        /// <summary>
        /// Set once the local notes have been laid out anew (first start or a user change), so that
        /// the next sort sync uploads the whole local order.
        /// </summary>
        public static bool HasIntiallized { get; set; }
    }
}
