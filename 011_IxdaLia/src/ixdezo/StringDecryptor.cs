// Hands out the code's hidden strings: each id gives its own digits back (no table, no decoder).
namespace ixdezo
{
    internal static class StringDecryptor
    {
        public static string Decrypt(int id)
        {
            return id.ToString();
        }
    }
}
