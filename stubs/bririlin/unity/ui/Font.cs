// Stand-in for the bririlin framework's Font: widths from the character count (size px wide, size/2 for half-width).
namespace bririlin.unity.ui
{
	public class Font
	{
		public const int DEFAULT_SIZE = 12;

		private int size_;

		public Font(int size)
		{
			size_ = size;
		}

		public int GetSize()
		{
			return size_;
		}

		public void SetSize(int size)
		{
			size_ = size;
		}

		public int StringWidth(string text)
		{
			return Width(text, size_);
		}

		// layout is a layout string "size,dx,dy" (see ParseLayout); only its size counts here.
		public int StringWidth(string layout, string text)
		{
			return Width(text, ParseLayout(layout, size_)[0]);
		}

		internal static int Width(string text, int size)
		{
			if (text == null)
			{
				return 0;
			}
			int w = 0;
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				// ASCII and half-width katakana take half a cell.
				if (c < 0x80 || (0xFF61 <= c && c <= 0xFF9F))
				{
					w += size / 2;
				}
				else
				{
					w += size;
				}
			}
			return w;
		}

		// "10,+4,+1" gives {10, 4, 1}: font size, x shift, y shift; an empty field keeps the default.
		internal static int[] ParseLayout(string layout, int size)
		{
			int[] result = new int[] { size, 0, 0 };
			if (layout == null)
			{
				return result;
			}
			string[] parts = layout.Split(',');
			for (int i = 0; i < parts.Length && i < 3; i++)
			{
				int n;
				if (int.TryParse(parts[i].Trim(), out n))
				{
					result[i] = n;
				}
			}
			return result;
		}
	}
}
