namespace game.map
{
	public class LandArea
	{
		public int clear_;
		public int GetNameA() { throw new System.NotImplementedException(); }
		public int show_;
	}
}
