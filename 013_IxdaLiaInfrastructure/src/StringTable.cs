namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// Hands out the code's hidden strings: each is its id's own digits.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int id)
        {
            return id.ToString();
        }
    }
}
