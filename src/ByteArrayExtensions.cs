public static class ByteArrayExtensions
{
	public static byte[] AddZeroFirst(this byte[] p0) { throw new System.NotImplementedException(); }
}
