/*
 * A grid of WharfChips, indexed [y][x] and shared with the base class as chips_, on which added
 * areas are laid chip by chip.
 */
namespace game.map
{
	public class WharfMap : MapBase
	{
		public WharfChip[][] mapchips_;
		public java.util.Vector areas_ = new java.util.Vector();

		public WharfMap(int w, int h)
		{
			baseType_ = 3;
			mapchips_ = new WharfChip[h][];
			for (int y = 0; y < h; y++)
			{
				mapchips_[y] = new WharfChip[w];
				for (int x = 0; x < w; x++)
				{
					mapchips_[y][x] = new WharfChip(this, x, y);
				}
			}
			chips_ = mapchips_;
		}

		// Lays the area on the chips it covers.
		public void AddArea(WharfArea area)
		{
			areas_.AddElement(area);
			// Cells past the grid's right or bottom edge are skipped, and a later area overwrites
			// an earlier one on the cells they share.
			for (int y = area.y_; y < area.y_ + area.h_ && y < mapchips_.Length; y++)
			{
				for (int x = area.x_; x < area.x_ + area.w_ && x < mapchips_[y].Length; x++)
				{
					mapchips_[y][x].area_ = area;
				}
			}
		}
	}
}
