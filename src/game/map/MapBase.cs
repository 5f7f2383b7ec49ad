namespace game.map
{
	public class MapBase
	{
		// Cells are 60x30 diamonds: the cell x axis runs down-right, the y axis down-left.
		public const int CHIP_W = 60;
		public const int CHIP_H = 30;

		public int baseType_;
		// The subclass's mapchips_, [y][x].
		protected ChipBase[][] chips_;

		public int[] GetCellCenter(int cx, int cy)
		{
			int ox = (chips_.Length - 1) * CHIP_W / 2;
			return new int[] { ox + (cx - cy) * CHIP_W / 2 + CHIP_W / 2, (cx + cy) * CHIP_H / 2 + CHIP_H / 2 };
		}

		// The chip under a point of the map, or null outside it.
		public ChipBase GetChipAt(int x, int y)
		{
			int[] c = GetCellCenter(0, 0);
			double u = (double)(x - c[0]) / (CHIP_W / 2);
			double v = (double)(y - c[1]) / (CHIP_H / 2);
			int cx = (int)System.Math.Floor((u + v) / 2 + 0.5);
			int cy = (int)System.Math.Floor((v - u) / 2 + 0.5);
			if (cy < 0 || chips_.Length <= cy || cx < 0 || chips_[cy].Length <= cx)
			{
				return null;
			}
			return chips_[cy][cx];
		}
	}
}
