namespace Cryptography
{
	public class PacketCrypt
	{
		public PacketCrypt(byte[] p0) { }
		public void Decrypt(byte[] p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void Encrypt(byte[] p0, int p1, int p2) { throw new System.NotImplementedException(); }
	}
}
