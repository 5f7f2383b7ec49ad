namespace java.io
{
	public class ByteArrayOutputStream
	{
		public void Close() { throw new System.NotImplementedException(); }
		public byte[] ToByteArray() { throw new System.NotImplementedException(); }
	}
}
