namespace data
{
	public class Treasure
	{
		public string name_;
		// 1 once the treasure is held.
		public int isGet_;
	}
}
