// Stand-in for java.io.ByteArrayOutputStream: collects bytes in memory.
namespace java.io
{
	public class ByteArrayOutputStream
	{
		private System.IO.MemoryStream buf_ = new System.IO.MemoryStream();

		public void Write(byte[] b, int off, int len)
		{
			buf_.Write(b, off, len);
		}

		// Closing a byte array stream has no effect, as in Java.
		public void Close()
		{
		}

		public byte[] ToByteArray()
		{
			return buf_.ToArray();
		}
	}
}
