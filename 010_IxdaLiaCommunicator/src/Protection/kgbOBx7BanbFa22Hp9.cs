// Hands out the code's hidden strings: each id gives its own digits back (no table, no decoder).
namespace btFy13pd5uf4WC4h18
{
	internal static class kgbOBx7BanbFa22Hp9
	{
		internal static string ol99ukmDA(int id)
		{
			return id.ToString();
		}
	}
}
