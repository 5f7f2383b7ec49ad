namespace data
{
	// A material and, by level, the item ids it analyses into.
	public class ItemElement
	{
		public string name_;
		public int[] items_;
	}
}
