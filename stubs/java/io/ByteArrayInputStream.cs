// Stand-in for java.io.ByteArrayInputStream: reads from a byte array.
namespace java.io
{
	public class ByteArrayInputStream
	{
		private byte[] buf_;
		private int pos_;

		public ByteArrayInputStream(byte[] buf)
		{
			buf_ = buf;
		}

		public int Available()
		{
			return buf_.Length - pos_;
		}

		// Copies up to len bytes into b at off; returns how many, or -1 at the end (as in Java).
		public int Read(byte[] b, int off, int len)
		{
			if (pos_ >= buf_.Length)
			{
				return -1;
			}
			int n = System.Math.Min(len, buf_.Length - pos_);
			System.Array.Copy(buf_, pos_, b, off, n);
			pos_ += n;
			return n;
		}

		// Closing a byte array stream has no effect, as in Java.
		public void Close()
		{
		}
	}
}
