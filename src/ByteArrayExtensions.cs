public static class ByteArrayExtensions
{
	// A zero byte in front keeps big-endian bytes positive when read as a signed big integer.
	public static byte[] AddZeroFirst(this byte[] data)
	{
		byte[] result = new byte[data.Length + 1];
		System.Array.Copy(data, 0, result, 1, data.Length);
		return result;
	}
}
