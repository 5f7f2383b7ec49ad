namespace data
{
	public class Prize
	{
		public string GetName() { throw new System.NotImplementedException(); }
		public int id_;
		public sbyte isGet_;
		public int[] prize_;
	}
}
