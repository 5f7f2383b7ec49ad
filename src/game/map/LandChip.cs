namespace game.map
{
	public class LandChip : game.map.ChipBase
	{
		public game.map.LandArea GetArea() { throw new System.NotImplementedException(); }
		public int GetAX() { throw new System.NotImplementedException(); }
		public int GetAY() { throw new System.NotImplementedException(); }
		public game.City GetCity() { throw new System.NotImplementedException(); }
		public game.City GetEnemyPirate() { throw new System.NotImplementedException(); }
	}
}
