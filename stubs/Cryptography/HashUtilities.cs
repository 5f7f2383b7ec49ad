// Stand-in for the SRP library's hash helpers, on System.Security.Cryptography.
namespace Cryptography
{
	public class HashUtilities
	{
		// Lower-case hex.
		public static string ArrayToString(byte[] data)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			for (int i = 0; i < data.Length; i++)
			{
				sb.Append(data[i].ToString("x2"));
			}
			return sb.ToString();
		}

		public static string CalculateMD5Hash(string text)
		{
			using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
			{
				return ArrayToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(text)));
			}
		}
	}
}
