/*
 * Plain data holder: two byte arrays, b and salt, and an int error code.
 */
namespace sg
{
	public class LS2C_Login_Challenge_Res
	{
		public byte[] b;
		public int errorCode;
		public byte[] salt;
	}
}
