/*
 * A deck grid of one DeckChip per cell, shared with MapBase for positioning; DeckChip.Build adds
 * door chips to doorChips_.
 */
namespace game.map
{
	public class DeckMap : MapBase
	{
		public DeckChip[][] mapchips_;
		public java.util.Vector doorChips_ = new java.util.Vector();

		public DeckMap(int w, int h)
		{
			baseType_ = 0;
			mapchips_ = new DeckChip[h][];
			for (int y = 0; y < h; y++)
			{
				mapchips_[y] = new DeckChip[w];
				for (int x = 0; x < w; x++)
				{
					mapchips_[y][x] = new DeckChip(this, x, y);
				}
			}
			chips_ = mapchips_;
		}
	}
}
