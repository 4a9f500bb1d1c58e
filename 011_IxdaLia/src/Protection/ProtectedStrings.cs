// Hands out the code's hidden strings: each id gives its own digits back (no table, no decoder).
// Global namespace: callers in ixdezo and in the program name it without a using.
public static class ProtectedStrings
{
	public static string Get(int id)
	{
		return id.ToString();
	}
}
