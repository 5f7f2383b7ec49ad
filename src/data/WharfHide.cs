namespace data
{
	// A hidden area of the wharf, opened by an event.
	public class WharfHide
	{
		public int open_;
	}
}
