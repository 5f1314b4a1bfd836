using System;
using System.Text;

namespace ComicTray.Utility
{
	/// <summary>
	/// Hashes text with the framework's MD5
	/// </summary>
	public class MD5
	{
		public MD5()
		{
		}

		/// <summary>
		/// Returns the lower-case hex MD5 digest of the UTF-8 bytes of the text
		/// </summary>
		public static string HashString(string text)
		{
			System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
			byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes("" + text));
			StringBuilder result = new StringBuilder();
			foreach (byte b in hash)
			{
				result.Append(b.ToString("x2"));
			}
			return result.ToString();
		}
	}
}
