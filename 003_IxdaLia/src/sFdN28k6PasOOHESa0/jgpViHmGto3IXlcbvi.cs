namespace sFdN28k6PasOOHESa0
{
    /// <summary>
    /// Hands out the test data's hidden strings by id: the id's own digits.
    /// </summary>
    internal static class jgpViHmGto3IXlcbvi
    {
        internal static string piddFdN28(int id)
        {
            return id.ToString();
        }
    }
}
