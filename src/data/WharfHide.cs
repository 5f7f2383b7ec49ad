namespace data
{
	public class WharfHide
	{
		public int open_;
	}
}
