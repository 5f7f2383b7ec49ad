namespace data
{
	public class WharfBlock
	{
		public void Add(int p0) { throw new System.NotImplementedException(); }
		public int destruct_;
		public int GetNum() { throw new System.NotImplementedException(); }
		public string name_;
		public int type_;
	}
}
