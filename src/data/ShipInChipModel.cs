namespace data
{
	public class ShipInChipModel
	{
		public void Add(int p0) { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt buildCost_;
		public int buildNone_;
		public int GetNum() { throw new System.NotImplementedException(); }
		public bool IsPrizon() { throw new System.NotImplementedException(); }
		public bool IsShop() { throw new System.NotImplementedException(); }
		public string name_;
		public int noNumLimit_;
		public int type_;
		public int visitNone_;
	}
}
