namespace data
{
	public class ItemElement
	{
		public int[] items_;
		public string name_;
	}
}
