// Stand-in for the bririlin framework's StreamUtil: byte blocks on Java-style streams.
namespace bririlin.unity.io
{
	public class StreamUtil
	{
		// With sized, the block is preceded by its length (4 bytes, big-endian; -1 for null), so
		// several blocks can follow each other. Without it, the bytes are written as they are.
		public static void Write(java.io.ByteArrayOutputStream output, byte[] data, bool sized)
		{
			if (sized)
			{
				int n = data == null ? -1 : data.Length;
				output.Write(new byte[] { (byte)(n >> 24), (byte)(n >> 16), (byte)(n >> 8), (byte)n }, 0, 4);
			}
			if (data != null)
			{
				output.Write(data, 0, data.Length);
			}
		}

		// Reads one block written by Write; without sized, everything left.
		public static byte[] Read(java.io.ByteArrayInputStream input, bool sized)
		{
			int n = input.Available();
			if (sized)
			{
				byte[] head = ReadFully(input, 4);
				n = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
				if (n < 0)
				{
					return null;
				}
			}
			return ReadFully(input, n);
		}

		private static byte[] ReadFully(java.io.ByteArrayInputStream input, int length)
		{
			byte[] data = new byte[length];
			int pos = 0;
			while (pos < length)
			{
				int r = input.Read(data, pos, length - pos);
				if (r <= 0)
				{
					throw new System.IO.EndOfStreamException();
				}
				pos += r;
			}
			return data;
		}
	}
}
