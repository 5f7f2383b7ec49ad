namespace data
{
	public class Treasure
	{
		public int isGet_;
		public string name_;
	}
}
