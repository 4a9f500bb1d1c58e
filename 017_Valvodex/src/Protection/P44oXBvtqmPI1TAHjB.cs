namespace VL9MLGZvGZPk35lG5O
{
    /// <summary>
    /// Hands out the code's hidden strings by id. The strings are not held: each id gives its own
    /// digits.
    /// </summary>
    internal static class P44oXBvtqmPI1TAHjB
    {
        internal static string XXdU60JkFX(int id)
        {
            return id.ToString();
        }
    }
}
