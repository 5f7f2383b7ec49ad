namespace Cryptography
{
	public class BigInteger
	{
		public BigInteger(byte[] p0) { }
		public byte[] getBytes() { throw new System.NotImplementedException(); }
	}
}
