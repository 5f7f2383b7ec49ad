// Stand-in for the SRP library's packet header cipher: RC4 keyed by SHA-1 of the session key, one stream per direction.
namespace Cryptography
{
	public class PacketCrypt
	{
		private Stream encrypt_;
		private Stream decrypt_;

		public PacketCrypt(byte[] sessionKey)
		{
			byte[] key;
			using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
			{
				key = sha.ComputeHash(sessionKey);
			}
			encrypt_ = new Stream(key);
			decrypt_ = new Stream(key);
		}

		public void Decrypt(byte[] data, int offset, int count)
		{
			decrypt_.Apply(data, offset, count);
		}

		public void Encrypt(byte[] data, int offset, int count)
		{
			encrypt_.Apply(data, offset, count);
		}

		private class Stream
		{
			private byte[] s_ = new byte[256];
			private int i_;
			private int j_;

			public Stream(byte[] key)
			{
				for (int i = 0; i < 256; i++)
				{
					s_[i] = (byte)i;
				}
				int j = 0;
				for (int i = 0; i < 256; i++)
				{
					j = (j + s_[i] + key[i % key.Length]) & 255;
					Swap(i, j);
				}
			}

			public void Apply(byte[] data, int offset, int count)
			{
				for (int n = offset; n < offset + count; n++)
				{
					i_ = (i_ + 1) & 255;
					j_ = (j_ + s_[i_]) & 255;
					Swap(i_, j_);
					data[n] ^= s_[(s_[i_] + s_[j_]) & 255];
				}
			}

			private void Swap(int a, int b)
			{
				byte t = s_[a];
				s_[a] = s_[b];
				s_[b] = t;
			}
		}
	}
}
