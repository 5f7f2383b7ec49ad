/*
 * The base of every map cell: its map and the x and y it was built at.
 */
namespace game.map
{
	public class ChipBase
	{
		public MapBase map_;
		public int ax_;
		public int ay_;

		public ChipBase(MapBase map, int ax, int ay)
		{
			map_ = map;
			ax_ = ax;
			ay_ = ay;
		}

		public int GetAX()
		{
			return ax_;
		}

		public int GetAY()
		{
			return ay_;
		}
	}
}
