namespace game
{
	public class Ship
	{
		public game.map.DeckMap deck_;
		public int destroy_;
		public game.map.ShipInMap[] inMap_;
	}
}
