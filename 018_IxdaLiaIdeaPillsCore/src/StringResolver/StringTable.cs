namespace StringResolver
{
    /// <summary>
    /// Hands out the code's hidden strings: each is its id's own digits.
    /// </summary>
    internal static class StringTable
    {
        internal static string GetString(int id)
        {
            return id.ToString();
        }

        internal static string F1yZOeXsTR(int id)
        {
            return id.ToString();
        }
    }
}
