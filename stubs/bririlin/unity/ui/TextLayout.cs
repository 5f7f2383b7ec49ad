// Stand-in for the bririlin framework's TextLayout: wraps text into a box and draws it line by line.
using System.Collections.Generic;

namespace bririlin.unity.ui
{
	public class TextLayout
	{
		// Anchor bit that centres the block of lines vertically in the box (with HCENTER: 34).
		public const int VCENTER = 32;

		// Lines break at "\n", "<br>" and wherever the next character would pass the box width;
		// colour tags are dropped. The colour of g is left as it was.
		public static void Draw(Graphics g, string text, float x, float y, float width, float height, int color, int lineSpace, int anchor)
		{
			if (text == null)
			{
				return;
			}
			int size = g.GetFont().GetSize();
			List<string> lines = new List<string>();
			string[] parts = Graphics.StripTags(text).Replace("<br>", "\n").Split('\n');
			for (int i = 0; i < parts.Length; i++)
			{
				Wrap(parts[i], (int)width, size, lines);
			}
			float top = y;
			if ((anchor & VCENTER) != 0)
			{
				int total = lines.Count * size + (lines.Count - 1) * lineSpace;
				top = y + (height - total) / 2;
			}
			float lx = x;
			int hAnchor = 0;
			if ((anchor & Graphics.HCENTER) != 0)
			{
				lx = x + width / 2;
				hAnchor = Graphics.HCENTER;
			}
			else if ((anchor & Graphics.RIGHT) != 0)
			{
				lx = x + width;
				hAnchor = Graphics.RIGHT;
			}
			int oldColor = g.GetColor();
			g.SetColor(color);
			for (int i = 0; i < lines.Count; i++)
			{
				g.DrawString(lines[i], lx, top + i * (size + lineSpace), hAnchor);
			}
			g.SetColor(oldColor);
		}

		private static void Wrap(string text, int width, int size, List<string> lines)
		{
			int start = 0;
			int w = 0;
			for (int i = 0; i < text.Length; i++)
			{
				int cw = Font.Width(text.Substring(i, 1), size);
				if (start < i && width < w + cw)
				{
					lines.Add(text.Substring(start, i - start));
					start = i;
					w = 0;
				}
				w += cw;
			}
			lines.Add(text.Substring(start));
		}
	}
}
