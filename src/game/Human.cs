namespace game
{
	public class Human
	{
		public game.Crew crew_;
		public int forceID_;
		public int[] GetDrawPos() { throw new System.NotImplementedException(); }
		public int[] GetHeight() { throw new System.NotImplementedException(); }
		public int homeLevel_;
		public int homeX_;
		public int homeY_;
		public int id_;
		public bool IsForce() { throw new System.NotImplementedException(); }
		public game.map.MapBase map_;
		public bool Visible() { throw new System.NotImplementedException(); }
	}
}
