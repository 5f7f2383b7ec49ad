// Stand-in for the bririlin framework's Graphics (the renderer): records what a frame draws as text lines.
using System.Collections.Generic;

namespace bririlin.unity.ui
{
	// Drawn() lines: "x,y text" for strings; "[fill x,y,w,h]", "[rect ...]", "[line x1,y1,x2,y2]",
	// "[image name x,y]", "[seb name#no x,y]" for the rest; "[color #rrggbb]" before any record whose
	// colour differs from the one before it. Positions include the origin; whatever lies wholly
	// outside the clip is not recorded.
	public class Graphics
	{
		public const int HCENTER = 2;
		public const int RIGHT = 4;

		private List<string> drawn_ = new List<string>();
		private int lastColor_ = -1;

		private int color_;
		private int originX_;
		private int originY_;
		private Stack<int[]> origins_ = new Stack<int[]>();
		// {x, y, w, h} in screen coordinates, or null for no clip.
		private int[] clip_;
		private Stack<int[]> clips_ = new Stack<int[]>();
		private Font font_ = new Font(Font.DEFAULT_SIZE);
		private Stack<Font> fonts_ = new Stack<Font>();

		public List<string> Drawn()
		{
			return drawn_;
		}

		public void Clear()
		{
			drawn_.Clear();
			lastColor_ = -1;
		}

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return ((r & 0xFF) << 16) | ((g & 0xFF) << 8) | (b & 0xFF);
		}

		public int GetColor()
		{
			return color_;
		}

		public void SetColor(int color)
		{
			color_ = color;
		}

		public void SetColor(int r, int g, int b)
		{
			color_ = GetColorOfRGB(r, g, b);
		}

		public int GetOriginX()
		{
			return originX_;
		}

		public int GetOriginY()
		{
			return originY_;
		}

		public void SetOrigin(int x, int y)
		{
			originX_ = x;
			originY_ = y;
		}

		public void PushOrigin(int x, int y, bool relative)
		{
			origins_.Push(new int[] { originX_, originY_ });
			if (relative)
			{
				x += originX_;
				y += originY_;
			}
			SetOrigin(x, y);
		}

		public void PopOrigin()
		{
			int[] o = origins_.Pop();
			SetOrigin(o[0], o[1]);
		}

		public void SetClip(float x, float y, float w, float h)
		{
			clip_ = new int[] { originX_ + (int)x, originY_ + (int)y, (int)w, (int)h };
		}

		public void ClearClip()
		{
			clip_ = null;
		}

		public void PushClip(float x, float y, float w, float h)
		{
			clips_.Push(clip_);
			SetClip(x, y, w, h);
		}

		// Narrows the clip to its intersection with the rectangle; push keeps the old clip for PopClip.
		public void ClipRect(int x, int y, int w, int h, bool push)
		{
			if (push)
			{
				clips_.Push(clip_);
			}
			int[] old = clip_;
			SetClip(x, y, w, h);
			if (old == null)
			{
				return;
			}
			int left = System.Math.Max(old[0], clip_[0]);
			int top = System.Math.Max(old[1], clip_[1]);
			int right = System.Math.Min(old[0] + old[2], clip_[0] + clip_[2]);
			int bottom = System.Math.Min(old[1] + old[3], clip_[1] + clip_[3]);
			clip_ = new int[] { left, top, System.Math.Max(0, right - left), System.Math.Max(0, bottom - top) };
		}

		public void PopClip()
		{
			clip_ = clips_.Pop();
		}

		public Font GetFont()
		{
			return font_;
		}

		// Only the current font exists; the argument (a font key, null in every call) is not used.
		public Font GetFont(object key)
		{
			return font_;
		}

		public void PushFont(int size)
		{
			fonts_.Push(font_);
			font_ = new Font(size);
		}

		public void PopFont()
		{
			font_ = fonts_.Pop();
		}

		// Blend modes and GL batches change nothing in a recording.
		public void SetRenderMode(int mode, int srcAlpha, int dstAlpha)
		{
		}

		public void SetRenderMode()
		{
		}

		public void BeginGLRender(bool flush)
		{
		}

		public void EndGLRender(bool flush)
		{
		}

		public void DrawString(string text, float x, float y)
		{
			AddText(text, x, y, 0, font_.GetSize(), color_);
		}

		public void DrawString(string text, float x, float y, int anchor)
		{
			AddText(text, x, y, anchor, font_.GetSize(), color_);
		}

		public void DrawString(long value, float x, int y, int anchor)
		{
			AddText(value.ToString(), x, y, anchor, font_.GetSize(), color_);
		}

		public void DrawString(string layout, string text, int x, int y)
		{
			DrawString(layout, text, x, y, 0);
		}

		public void DrawString(string layout, string text, float x, float y, int anchor)
		{
			int[] lf = Font.ParseLayout(layout, font_.GetSize());
			AddText(text, x + lf[1], y + lf[2], anchor, lf[0], color_);
		}

		// DrawString2 texts may carry colour tags <co=r,g,b>...</co>; they are left out of the record.
		public void DrawString2(string text, float x, float y, int anchor)
		{
			DrawString(StripTags(text), x, y, anchor);
		}

		public void DrawString2(string text, float x, int y)
		{
			DrawString(StripTags(text), x, y, 0);
		}

		public void DrawString2(string layout, string text, int x, int y, int anchor)
		{
			DrawString(layout, StripTags(text), x, y, anchor);
		}

		public void DrawStringBold(string text, float x, float y, int color, int anchor)
		{
			AddText(text, x, y, anchor, font_.GetSize(), color);
		}

		public void DrawStringBold(string text, int x, int y, int color)
		{
			AddText(text, x, y, 0, font_.GetSize(), color);
		}

		public void FillRect(float x, float y, float w, float h)
		{
			AddRect("fill", (int)x, (int)y, (int)w, (int)h);
		}

		public void DrawRect(float x, float y, float w, float h)
		{
			AddRect("rect", (int)x, (int)y, (int)w, (int)h);
		}

		public void DrawLine(int x1, int y1, int x2, int y2, int width)
		{
			x1 += originX_;
			y1 += originY_;
			x2 += originX_;
			y2 += originY_;
			int left = System.Math.Min(x1, x2);
			int top = System.Math.Min(y1, y2);
			if (!InClip(left, top, System.Math.Abs(x2 - x1) + 1, System.Math.Abs(y2 - y1) + 1))
			{
				return;
			}
			Add(color_, "[line " + x1 + "," + y1 + "," + x2 + "," + y2 + "]");
		}

		public void DrawImage(Image image, float x, float y)
		{
			AddArt("image " + image.GetName(), x, y, image.GetWidth(), image.GetHeight(), "");
		}

		// Draws the w x h part of the image at (sx, sy).
		public void DrawImage(Image image, int x, int y, int sx, int sy, int w, int h)
		{
			AddArt("image " + image.GetName(), x, y, w, h, " " + sx + "," + sy + "," + w + "," + h);
		}

		// Records a w x h picture ("image name" or "seb name#no") at (x, y); Seb.Draw uses it too.
		internal void AddArt(string name, float x, float y, int w, int h, string detail)
		{
			int ax = originX_ + (int)x;
			int ay = originY_ + (int)y;
			if (!InClip(ax, ay, w, h))
			{
				return;
			}
			drawn_.Add("[" + name + " " + ax + "," + ay + detail + "]");
		}

		internal static string StripTags(string text)
		{
			if (text == null)
			{
				return null;
			}
			return System.Text.RegularExpressions.Regex.Replace(text, "<co=[^>]*>|</co>", string.Empty);
		}

		private void AddText(string text, float x, float y, int anchor, int size, int color)
		{
			if (string.IsNullOrEmpty(text))
			{
				return;
			}
			int ax = originX_ + (int)x;
			int ay = originY_ + (int)y;
			int w = Font.Width(text, size);
			int left = ax;
			if ((anchor & HCENTER) != 0)
			{
				left -= w / 2;
			}
			else if ((anchor & RIGHT) != 0)
			{
				left -= w;
			}
			if (!InClip(left, ay, w, size))
			{
				return;
			}
			Add(color, ax + "," + ay + " " + text);
		}

		private void AddRect(string kind, int x, int y, int w, int h)
		{
			x += originX_;
			y += originY_;
			if (!InClip(x, y, w, h))
			{
				return;
			}
			Add(color_, "[" + kind + " " + x + "," + y + "," + w + "," + h + "]");
		}

		private void Add(int color, string line)
		{
			if (color != lastColor_)
			{
				drawn_.Add("[color #" + (color & 0xFFFFFF).ToString("x6") + "]");
				lastColor_ = color;
			}
			drawn_.Add(line);
		}

		private bool InClip(int x, int y, int w, int h)
		{
			if (clip_ == null)
			{
				return true;
			}
			return x < clip_[0] + clip_[2] && clip_[0] < x + w && y < clip_[1] + clip_[3] && clip_[1] < y + h;
		}
	}
}
