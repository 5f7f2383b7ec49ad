using bririlin.unity.ui;

namespace data
{
	// A speech balloon over a crew.
	public class Balloon
	{
		const int HEIGHT = 16;

		public string text_;

		// no is the balloon of fukidashiList_; a negative no is an empty balloon -no px wide, for a caller to fill.
		public static void DrawFukidashi(Graphics g, int no, int x, int y)
		{
			DrawFukidashi(g, no, x, y, 0, 0);
		}

		// The balloon is centred on x + dx, its bottom (with the tail) at y + dy.
		public static void DrawFukidashi(Graphics g, int no, int x, int y, int dx, int dy)
		{
			string text = string.Empty;
			int w = -no;
			if (0 <= no)
			{
				Balloon[] list = form.MyFormBase.apdat_.fukidashiList_;
				if (!ext.util.Lib.CheckLength(list, no) || list[no] == null)
				{
					return;
				}
				text = list[no].text_;
				w = g.GetFont().StringWidth(text) + 8;
			}
			int left = x + dx - w / 2;
			int top = y + dy - HEIGHT - 4;
			g.SetColor(255, 255, 255);
			g.FillRect(left, top, w, HEIGHT);
			g.FillRect(x + dx - 2, top + HEIGHT, 4, 4);
			g.SetColor(0, 0, 0);
			g.DrawRect(left, top, w, HEIGHT);
			g.DrawString(text, x + dx, top + 2, Graphics.HCENTER);
		}
	}
}
