// Stand-in for the bririlin framework's Seb (a sprite sheet): blank, one frame, every sprite the same size.
namespace bririlin.unity.io
{
	public class Seb
	{
		public const int SPRITE_W = 32;
		public const int SPRITE_H = 16;

		private string name_;

		public Seb(string name)
		{
			name_ = name;
		}

		// frame -1 (the current frame) and 0 are the one frame there is.
		public void Draw(bririlin.unity.ui.Graphics g, int x, int y, bririlin.unity.ui.Image[] images, int frame)
		{
			g.AddArt("seb " + name_, x, y, SPRITE_W, SPRITE_H, frame > 0 ? " f" + frame : string.Empty);
		}

		public int GetMaxFrame()
		{
			return 1;
		}

		// {image, sx, sy, flags, w, h, x, y}: the part's source in its image, its size and its
		// place in the frame. Every part is the whole blank sprite.
		public int[] GetSprite(int frame, int part)
		{
			return new int[] { 0, 0, 0, 0, SPRITE_W, SPRITE_H, 0, 0 };
		}
	}
}
