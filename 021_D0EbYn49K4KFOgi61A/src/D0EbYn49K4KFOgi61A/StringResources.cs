namespace D0EbYn49K4KFOgi61A
{
    /// <summary>
    /// Hands out the video test data's hidden strings by id: the id's own digits.
    /// </summary>
    internal static class StringResources
    {
        internal static string bIwa8r6CF(int id)
        {
            return id.ToString();
        }
    }
}
