using bririlin.unity.ui;

namespace ext.util
{
	public class Lib
	{
		private static System.Random random_ = new System.Random();

		// Images are blank placeholders here, so there is nothing to release.
		public static void AllUnuseImage()
		{
		}

		// chips is indexed [y][x].
		public static bool CheckLength(game.map.LandChip[][] chips, int x, int y)
		{
			return chips != null && 0 <= y && y < chips.Length && chips[y] != null && 0 <= x && x < chips[y].Length;
		}

		public static bool CheckLength(game.map.ShipInChip[][] chips, int x, int y)
		{
			return chips != null && 0 <= y && y < chips.Length && chips[y] != null && 0 <= x && x < chips[y].Length;
		}

		// list is an array, a java.util.Vector or a java.util.Vector<T>.
		public static bool CheckLength(object list, int index)
		{
			if (list == null || index < 0)
			{
				return false;
			}
			if (list is System.Array)
			{
				return index < ((System.Array)list).Length;
			}
			if (list is java.util.Vector)
			{
				return index < ((java.util.Vector)list).Size();
			}
			System.Reflection.MethodInfo size = list.GetType().GetMethod("Size", System.Type.EmptyTypes);
			return size != null && index < (int)size.Invoke(list, null);
		}

		public static void ClearAlpha(Graphics g)
		{
			g.SetRenderMode();
		}

		public static void SetHalfDarkAlpha(Graphics g)
		{
			g.SetRenderMode(1, 128, 127);
		}

		// Each ban word of the shipped list is masked with '*'.
		public static string ConvBlockWord(string text)
		{
			if (text == null)
			{
				return "";
			}
			foreach (string word in StreamingData.GetInstance().GetBanWords())
			{
				int at;
				while ((at = text.IndexOf(word, System.StringComparison.OrdinalIgnoreCase)) >= 0)
				{
					text = text.Substring(0, at) + new string('*', word.Length) + text.Substring(at + word.Length);
				}
			}
			return text;
		}

		// The gauge's frame sprite, filled inside for ratio percent of its width.
		public static void DrawMater(Graphics g, bririlin.unity.io.ResourceManager res, int seb, int x, int y, int ratio)
		{
			res.DrawSeb(g, x, y, seb, 0);
			int[] sprite = res.seb[seb].GetSprite(0, 0);
			int w = (sprite[4] - 2) * System.Math.Max(0, System.Math.Min(100, ratio)) / 100;
			if (w <= 0)
			{
				return;
			}
			g.SetColor(25, 255, 25);
			g.FillRect(x + 1, y + 1, w, sprite[5] - 2);
		}

		public static void DrawMiniNum(Graphics g, int value, int x, int y, int anchor)
		{
			g.PushFont(8);
			g.DrawString("" + value, x, y, anchor);
			g.PopFont();
		}

		// unit 1 appends the money mark "G".
		public static void DrawMoney(Graphics g, int money, int x, int y, int anchor, int unit)
		{
			g.DrawString(money.ToString("#,0") + (unit == 1 ? "G" : ""), x, y, anchor);
		}

		public static void FillAlpha(Graphics g, int color, int x, int y, int w, int h)
		{
			FillAlpha(g, false, color, x, y, w, h, 128);
		}

		// glRender wraps the fill in its own GL batch.
		public static void FillAlpha(Graphics g, bool glRender, int color, int x, int y, int w, int h, int alpha)
		{
			if (glRender)
			{
				g.BeginGLRender(true);
			}
			g.SetRenderMode(1, alpha, 255 - alpha);
			g.SetColor(color);
			g.FillRect(x, y, w, h);
			g.SetRenderMode();
			if (glRender)
			{
				g.EndGLRender(false);
			}
		}

		// Darkens the whole view by frame / steps.
		public static void FillFade(Graphics g, int frame, int steps)
		{
			int alpha = System.Math.Min(255, 255 * System.Math.Max(0, frame) / System.Math.Max(1, steps));
			if (alpha == 0)
			{
				return;
			}
			g.PushOrigin(0, 0, false);
			FillAlpha(g, false, 0, 0, 0, surface.GameView.gameWidth_, surface.GameView.gameHeight_, alpha);
			g.PopOrigin();
		}

		// From color1 at the left to color2 at the right, in bands of step pixels.
		public static void FillGradationRectU(Graphics g, int x, int y, int w, int h, int color1, int color2, int step)
		{
			for (int i = 0; i < w; i += step)
			{
				g.SetColor(MixColor(color1, color2, i, w));
				g.FillRect(x + i, y, System.Math.Min(step, w - i), h);
			}
		}

		// From color1 at the top to color2 at the bottom, in bands of step pixels.
		public static void FillGradationRectV(Graphics g, int x, int y, int w, int h, int color1, int color2, int step)
		{
			for (int i = 0; i < h; i += step)
			{
				g.SetColor(MixColor(color1, color2, i, h));
				g.FillRect(x, y + i, w, System.Math.Min(step, h - i));
			}
		}

		private static int MixColor(int color1, int color2, int pos, int len)
		{
			int r = (color1 >> 16 & 0xFF) + ((color2 >> 16 & 0xFF) - (color1 >> 16 & 0xFF)) * pos / len;
			int gr = (color1 >> 8 & 0xFF) + ((color2 >> 8 & 0xFF) - (color1 >> 8 & 0xFF)) * pos / len;
			int b = (color1 & 0xFF) + ((color2 & 0xFF) - (color1 & 0xFF)) * pos / len;
			return GetColorOfRGB(r, gr, b);
		}

		public static int GetColorOfRGB(int r, int g, int b)
		{
			return Graphics.GetColorOfRGB(r, g, b);
		}

		// Digits of the number, with one more for a minus sign.
		public static int GetNumWidth(int num)
		{
			return ("" + num).Length;
		}

		// value as a percentage of max, 0 to 100.
		public static int GetRatio(long value, long max)
		{
			if (max <= 0 || value <= 0)
			{
				return 0;
			}
			return (int)System.Math.Min(100L, value * 100 / max);
		}

		// sec is seconds since 1970; shown in local time.
		public static string GetRealTimeStr(long sec)
		{
			return System.DateTimeOffset.FromUnixTimeSeconds(sec).ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
		}

		// A span of seconds as h:mm:ss.
		public static string GetTimeStr(long sec)
		{
			if (sec < 0)
			{
				sec = 0;
			}
			return (sec / 3600) + ":" + (sec / 60 % 60).ToString("00") + ":" + (sec % 60).ToString("00");
		}

		public static string GetYesNoStr(sbyte flag)
		{
			return flag != 0 ? "YES" : "NO";
		}

		public static void Log(string text)
		{
			UnityEngine.Debug.Log(text);
		}

		// 0 to max - 1.
		public static int Random(int max)
		{
			if (max <= 0)
			{
				return 0;
			}
			lock (random_)
			{
				return random_.Next(max);
			}
		}

		// Puts the 240 x 240 layout in the middle of the view.
		public static void SetCenterOrigin(Graphics g)
		{
			g.SetOrigin((surface.GameView.gameWidth_ - cfg.MyConfig.SCREEN_WIDTH) / 2, (surface.GameView.gameHeight_ - cfg.MyConfig.SCREEN_HEIGHT) / 2);
		}

		public static void SetFontSize(Graphics g, Font font, int size)
		{
			font.SetSize(size);
		}
	}
}
