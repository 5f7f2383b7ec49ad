namespace game.map
{
	public class LandChip : ChipBase
	{
		public LandArea area_;
		public game.City city_;
		public game.City pirate_;

		public LandChip(LandMap map, int ax, int ay) : base(map, ax, ay)
		{
		}

		public LandArea GetArea()
		{
			return area_;
		}

		public game.City GetCity()
		{
			return city_;
		}

		public game.City GetEnemyPirate()
		{
			return pirate_;
		}
	}
}
