// Stand-in for the SRP library's big integer: big-endian bytes over System.Numerics.BigInteger.
namespace Cryptography
{
	public class BigInteger
	{
		internal System.Numerics.BigInteger value_;

		// Big-endian two's complement, so callers put a zero byte first to keep the value positive.
		public BigInteger(byte[] data)
		{
			byte[] little = (byte[])data.Clone();
			System.Array.Reverse(little);
			value_ = new System.Numerics.BigInteger(little);
		}

		internal BigInteger(System.Numerics.BigInteger value)
		{
			value_ = value;
		}

		// Big-endian magnitude without leading zero bytes.
		public byte[] getBytes()
		{
			byte[] data = value_.ToByteArray();
			System.Array.Reverse(data);
			int start = 0;
			while (start < data.Length - 1 && data[start] == 0)
			{
				start++;
			}
			byte[] result = new byte[data.Length - start];
			System.Array.Copy(data, start, result, 0, result.Length);
			return result;
		}

		internal static BigInteger FromUnsigned(byte[] data)
		{
			byte[] little = new byte[data.Length + 1];
			for (int i = 0; i < data.Length; i++)
			{
				little[i] = data[data.Length - 1 - i];
			}
			return new BigInteger(new System.Numerics.BigInteger(little));
		}
	}
}
