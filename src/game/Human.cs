using game.map;

namespace game
{
	public class Human
	{
		// Body width in map pixels.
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

		// Stands the human in the front half of a cell, so that the cell's centre points at its body.
		public void SetMap(MapBase map, int cx, int cy)
		{
			map_ = map;
			int[] c = map.GetCellCenter(cx, cy);
			x_ = c[0];
			y_ = c[1] + MapBase.CHIP_H / 4;
		}

		public int[] GetDrawPos()
		{
			return new int[] { x_, y_ };
		}

		// {feet above the ground (crews here always stand), body width}.
		public int[] GetHeight()
		{
			return new int[] { 0, WIDTH };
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
