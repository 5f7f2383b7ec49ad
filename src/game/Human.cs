using game.map;

namespace game
{
	public class Human
	{
		// Head height above the feet, and body width, in map pixels.
		public const int HEIGHT = 30;
		public const int WIDTH = 20;

		public int id_;
		public Crew crew_;
		public MapBase map_;
		// Feet position on map_.
		public int x_;
		public int y_;
		// Index in the quest force, -1 outside it.
		public int forceID_ = -1;
		// Room chip on ship storey homeLevel_, -1 when the crew has no room.
		public int homeLevel_ = -1;
		public int homeX_;
		public int homeY_;

		public Human(Crew crew, int id)
		{
			crew_ = crew;
			id_ = id;
			crew.human_ = this;
		}

		// Stands the human at the centre of a cell.
		public void SetMap(MapBase map, int cx, int cy)
		{
			map_ = map;
			int[] c = map.GetCellCenter(cx, cy);
			x_ = c[0];
			y_ = c[1];
		}

		public int[] GetDrawPos()
		{
			return new int[] { x_, y_ };
		}

		public int[] GetHeight()
		{
			return new int[] { HEIGHT, WIDTH };
		}

		public bool IsForce()
		{
			return forceID_ != -1;
		}

		public bool Visible()
		{
			return map_ != null;
		}
	}
}
