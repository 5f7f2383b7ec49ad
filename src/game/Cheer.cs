namespace game
{
	public class Cheer
	{
		public string effectName_;
		public string name_;
		public int nameColor_;
		public int type_;
	}
}
