namespace data
{
	public class BaseDataExt
	{
		public void Add(int p0) { throw new System.NotImplementedException(); }
		public void DrawIcon(bririlin.unity.ui.Graphics p0, int p1, int p2, bool p3) { throw new System.NotImplementedException(); }
		public int GetMaxNum() { throw new System.NotImplementedException(); }
		public string GetName() { throw new System.NotImplementedException(); }
		public int GetNum() { throw new System.NotImplementedException(); }
		public string GetTypeName() { throw new System.NotImplementedException(); }
		public string name_;
	}
}
