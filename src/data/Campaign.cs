namespace data
{
	public class Campaign
	{
		public void AddNum(int p0) { throw new System.NotImplementedException(); }
		public int GetTotalNum() { throw new System.NotImplementedException(); }
		public string name_;
		public int targetNum_;
	}
}
