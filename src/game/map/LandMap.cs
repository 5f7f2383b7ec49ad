/*
 * A land grid of one LandChip per cell, handed to MapBase for positioning, with base and pirate
 * positions and a lookup of an area's first chip.
 */
namespace game.map
{
	public class LandMap : MapBase
	{
		public LandChip[][] mapchips_;
		public int[] basePos_ = new int[] { 0, 0 };
		public int[][] piratePos_ = new int[0][];

		public LandMap(int w, int h)
		{
			baseType_ = 2;
			mapchips_ = new LandChip[h][];
			for (int y = 0; y < h; y++)
			{
				mapchips_[y] = new LandChip[w];
				for (int x = 0; x < w; x++)
				{
					mapchips_[y][x] = new LandChip(this, x, y);
				}
			}
			chips_ = mapchips_;
		}

		// The first chip of the area, row by row.
		public LandChip GetSearchParent(LandArea area)
		{
			for (int y = 0; y < mapchips_.Length; y++)
			{
				for (int x = 0; x < mapchips_[y].Length; x++)
				{
					// A null area matches the first chip that has no area set.
					if (mapchips_[y][x].area_ == area)
					{
						return mapchips_[y][x];
					}
				}
			}
			return null;
		}
	}
}
