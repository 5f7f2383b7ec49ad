namespace game.map
{
	public class LandChip : ChipBase
	{
		public LandArea area_;
		public game.City city_;
		// The pirate ship on this chip, there to be fought while it is out at sea.
		public game.Ship pirate_;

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

		public game.Ship GetEnemyPirate()
		{
			return pirate_ != null && pirate_.destroy_ == 1 ? pirate_ : null;
		}
	}
}
