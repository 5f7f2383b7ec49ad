namespace bririlin.unity.io
{
	public class StreamUtil
	{
		public static byte[] Read(java.io.ByteArrayInputStream p0, bool p1) { throw new System.NotImplementedException(); }
		public static void Write(java.io.ByteArrayOutputStream p0, byte[] p1, bool p2) { throw new System.NotImplementedException(); }
	}
}
