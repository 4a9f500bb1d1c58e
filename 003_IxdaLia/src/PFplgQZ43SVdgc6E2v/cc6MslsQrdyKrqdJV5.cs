namespace PFplgQZ43SVdgc6E2v
{
    /// <summary>
    /// Hands out the program's hidden strings by id: the id's own digits.
    /// </summary>
    internal static class cc6MslsQrdyKrqdJV5
    {
        internal static string wiC9cwYDDS(int id)
        {
            return id.ToString();
        }
    }
}
