namespace game
{
	public class SearchFighter
	{
		public Human human_;
		// 0 is the front line.
		public int line_;
	}
}
