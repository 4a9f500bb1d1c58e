// Hands out the code's hidden strings: each id gives its own digits back (no table, no decoder).
namespace DJQQXpDO7mjmimQZfV
{
	public static class z0At4mVLCBXsLAbwCH
	{
		public static string RbgtIEcxwb(int id)
		{
			return id.ToString();
		}
	}
}
