using game.map;

namespace game
{
	public class Ship
	{
		// Storeys below deck: 0 the upper, 1 the lower.
		public ShipInMap[] inMap_;
		public DeckMap deck_;
		// Pirate ships: 1 while the ship is out at sea to be fought.
		public int destroy_;

		public Ship(int storeys, int w, int h)
		{
			inMap_ = new ShipInMap[storeys];
			for (int i = 0; i < storeys; i++)
			{
				inMap_[i] = new ShipInMap(i, w, h);
			}
			deck_ = new DeckMap(w, h);
		}
	}
}
