// Stand-in for the SRP library's SRP-6 client (RFC 5054 1024-bit group, g = 2, k = 3, SHA-1); the stand-in server shares its math.
using Big = System.Numerics.BigInteger;

namespace Cryptography
{
	public class SecureRemotePassword
	{
		internal static readonly Big N = Big.Parse("00EEAF0AB9ADB38DD69C33F80AFA8FC5E86072618775FF3C0B9EA2314C9C256576D674DF7496EA81D3383B4813D692C6E0E0D5D8E250B98BE48E495C1D6089DAD15DC7D7B46154D6B6CE8EF4AD69B15D4982559B297BCF1885C529F566660E57EC68EDBC3C05726CC02FD4CBF4976EAA9AFD5138FE8376435B9FC61D2FC0EB06E3", System.Globalization.NumberStyles.HexNumber);
		internal static readonly Big G = 2;
		internal static readonly Big K = 3;

		private string identity_;
		private string password_;
		private Big a_;
		private BigInteger b_;
		private BigInteger salt_;
		private BigInteger serverProof_;

		public SecureRemotePassword(string identity, string password)
		{
			identity_ = identity;
			password_ = password;
			a_ = Random();
			PublicEphemeralValueA = new BigInteger(Big.ModPow(G, a_, N));
		}

		public BigInteger ClientSessionKeyProof_M { get; set; }
		public BigInteger PublicEphemeralValueA { get; set; }
		public BigInteger SessionKeyRaw { get; set; }

		public BigInteger PublicEphemeralValueB
		{
			get { return b_; }
			set { b_ = value; Compute(); }
		}

		public BigInteger Salt
		{
			get { return salt_; }
			set { salt_ = value; Compute(); }
		}

		// A server proof that does not match the session is refused: that server does not know the verifier.
		public BigInteger ServerProof
		{
			get { return serverProof_; }
			set
			{
				if (SessionKeyRaw == null || value.value_ != ServerProofOf(PublicEphemeralValueA, ClientSessionKeyProof_M, SessionKeyRaw).value_)
				{
					throw new System.Security.Cryptography.CryptographicException("SRP: the server proof is wrong");
				}
				serverProof_ = value;
			}
		}

		// S = (B - k g^x)^(a + u x) once both B and the salt are known.
		private void Compute()
		{
			if (b_ == null || salt_ == null)
			{
				return;
			}
			Big x = X(salt_, identity_, password_);
			Big u = Hash(PublicEphemeralValueA.getBytes(), b_.getBytes());
			Big bkv = ((b_.value_ - K * Big.ModPow(G, x, N)) % N + N) % N;
			SessionKeyRaw = SessionKeyOf(Big.ModPow(bkv, a_ + u * x, N));
			ClientSessionKeyProof_M = ClientProofOf(PublicEphemeralValueA, b_, SessionKeyRaw);
		}

		// x = H(salt, H(identity ":" password)); the verifier is g^x.
		internal static Big X(BigInteger salt, string identity, string password)
		{
			byte[] inner = Sha1(System.Text.Encoding.UTF8.GetBytes(identity + ":" + password));
			return Hash(salt.getBytes(), inner);
		}

		internal static BigInteger SessionKeyOf(Big s)
		{
			return BigInteger.FromUnsigned(Sha1(new BigInteger(s).getBytes()));
		}

		// M = H(A, B, K)
		internal static BigInteger ClientProofOf(BigInteger a, BigInteger b, BigInteger key)
		{
			return new BigInteger(Hash(a.getBytes(), b.getBytes(), key.getBytes()));
		}

		// M2 = H(A, M, K)
		internal static BigInteger ServerProofOf(BigInteger a, BigInteger m, BigInteger key)
		{
			return new BigInteger(Hash(a.getBytes(), m.getBytes(), key.getBytes()));
		}

		internal static Big Hash(params byte[][] parts)
		{
			System.IO.MemoryStream all = new System.IO.MemoryStream();
			for (int i = 0; i < parts.Length; i++)
			{
				all.Write(parts[i], 0, parts[i].Length);
			}
			return BigInteger.FromUnsigned(Sha1(all.ToArray())).value_;
		}

		internal static Big Random()
		{
			byte[] data = new byte[32];
			using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
			{
				rng.GetBytes(data);
			}
			return BigInteger.FromUnsigned(data).value_;
		}

		private static byte[] Sha1(byte[] data)
		{
			using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
			{
				return sha.ComputeHash(data);
			}
		}
	}
}
