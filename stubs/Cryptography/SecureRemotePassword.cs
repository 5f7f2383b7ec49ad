namespace Cryptography
{
	public class SecureRemotePassword
	{
		public SecureRemotePassword(string p0, string p1) { }
		public Cryptography.BigInteger ClientSessionKeyProof_M { get; set; }
		public Cryptography.BigInteger PublicEphemeralValueA { get; set; }
		public Cryptography.BigInteger PublicEphemeralValueB { get; set; }
		public Cryptography.BigInteger Salt { get; set; }
		public Cryptography.BigInteger ServerProof { get; set; }
		public Cryptography.BigInteger SessionKeyRaw { get; set; }
	}
}
