namespace game
{
	public class Cheer
	{
		public int type_;
		public string name_;
		public string effectName_;
		// 0 red effect name, otherwise blue.
		public int nameColor_;
		// Command points the cheer costs.
		public int point_;
	}
}
