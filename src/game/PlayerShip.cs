namespace game
{
	public class PlayerShip
	{
		public game.City GetCity() { throw new System.NotImplementedException(); }
		public game.Ship GetShip() { throw new System.NotImplementedException(); }
		public void GoCity(game.City p0) { throw new System.NotImplementedException(); }
		public bool IsPirateBattle() { throw new System.NotImplementedException(); }
		public int state_;
	}
}
