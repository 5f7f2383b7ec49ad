namespace data
{
	public class MedalItem
	{
		public int buyCount_;
		public bool IsListUp() { throw new System.NotImplementedException(); }
		public string name_;
	}
}
