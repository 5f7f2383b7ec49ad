using System.Collections.Generic;

namespace surface
{
	public class GameView
	{
		// The view is the 240 x 240 layout on this port; all views share the size.
		public static int gameWidth_ = cfg.MyConfig.SCREEN_WIDTH;
		public static int gameHeight_ = cfg.MyConfig.SCREEN_HEIGHT;

		// Touch areas registered while drawing, {kind, x, y, w, h, code} in view coordinates; kind 4 with no
		// rectangle is the whole view. The start behaviour clears the list before each frame's draw.
		public static List<int[]> touches_ = new List<int[]>();

		public List<TouchEffect> effects_ = new List<TouchEffect>();

		// life -1 keeps the effect until it is removed.
		public TouchEffect AddEffect(int type, int x, int y, int life, object obj)
		{
			TouchEffect eff = new TouchEffect(type, x, y, life, obj);
			effects_.Add(eff);
			return eff;
		}

		// The area is the sprite's frame at (x, y), widened by the option's margins.
		public static void AddTouch(bririlin.unity.ui.Graphics g, int kind, int x, int y, bririlin.unity.io.Seb seb, int frame, int code, bririlin.unity.ui.TouchOption option)
		{
			int[] sprite = seb.GetSprite(frame, 0);
			AddTouch(g, kind, x - option.left_, y - option.top_, sprite[4] + option.left_ + option.right_, sprite[5] + option.top_ + option.bottom_, code);
		}

		public static void AddTouch(bririlin.unity.ui.Graphics g, int kind, int x, int y, int w, int h, int code)
		{
			touches_.Add(new int[] { kind, x + g.GetOriginX(), y + g.GetOriginY(), w, h, code });
		}

		public static void AddTouch(bririlin.unity.ui.Graphics g, int kind, int x, int y, int w, int h)
		{
			AddTouch(g, kind, x, y, w, h, 0);
		}

		public static void AddTouch(int kind)
		{
			touches_.Add(new int[] { kind, 0, 0, gameWidth_, gameHeight_, 0 });
		}

		public int GetGameHeight()
		{
			return gameHeight_;
		}

		public int GetGameWidth()
		{
			return gameWidth_;
		}
	}
}
