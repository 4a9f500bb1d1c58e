/*
 * Hashes the UTF-8 bytes of a string with Utils.GetMD5 and joins the bytes, each formatted with a
 * format string taken from StringTable.
 */
using System.Text;

namespace IxdaLia.Infrastructure.EncryptUtils {
	public class Md5Util {
		public static string GetStringMd5(string s)
		{
			byte[] mD = Utils.GetMD5(Encoding.UTF8.GetBytes(s));
			StringBuilder stringBuilder = new StringBuilder(mD.Length * 2);
			for (int i = 0; i < mD.Length; i++)
			{
				stringBuilder.Append(mD[i].ToString(StringTable.Get(2834)));
			}
			return stringBuilder.ToString();
		}
	}
}
