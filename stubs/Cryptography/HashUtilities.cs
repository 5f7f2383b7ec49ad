namespace Cryptography
{
	public class HashUtilities
	{
		public static string ArrayToString(byte[] p0) { throw new System.NotImplementedException(); }
		public static string CalculateMD5Hash(string p0) { throw new System.NotImplementedException(); }
	}
}
