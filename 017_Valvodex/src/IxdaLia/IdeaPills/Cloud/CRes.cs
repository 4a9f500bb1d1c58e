namespace IxdaLia.IdeaPills.Cloud
{
    /// <summary>
    /// Hands out the sync log texts by id. The texts are not held: each gives its own id's digits.
    /// </summary>
    static class CRes
    {
        public const string SC_0694 = "0694";
        public const string SC_0695 = "0695";
        public const string SC_0696 = "0696";
        public const string SC_0700 = "0700";
        public const string SC_0702 = "0702";
        public const string SC_0703 = "0703";
        public const string SC_0706 = "0706";
        public const string SC_0710 = "0710";
    }
}
