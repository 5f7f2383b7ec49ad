namespace data
{
	// A good of the medal shop.
	public class MedalItem
	{
		public string name_;
		public int buyCount_;
		// How often it can be bought, 0 without limit.
		public int buyMax_;

		public bool IsListUp()
		{
			return buyMax_ == 0 || buyCount_ < buyMax_;
		}
	}
}
