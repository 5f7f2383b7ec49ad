namespace data
{
	public class ItemData : data.BaseDataExt
	{
		public void Add(int p0) { throw new System.NotImplementedException(); }
		public int GetKnowUpType() { throw new System.NotImplementedException(); }
		public int GetNum() { throw new System.NotImplementedException(); }
		public bool IsAllKnowUp() { throw new System.NotImplementedException(); }
		public bool IsKnowUp() { throw new System.NotImplementedException(); }
		public string name_;
	}
}
