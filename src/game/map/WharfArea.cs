namespace game.map
{
	public class WharfArea
	{
		public data.WharfBlock GetBlock() { throw new System.NotImplementedException(); }
		public int new_;
		public int x_;
		public int y_;
	}
}
