namespace bririlin.unity.ui
{
	public class Font
	{
		public int GetSize() { throw new System.NotImplementedException(); }
		public int StringWidth(string p0, string p1) { throw new System.NotImplementedException(); }
		public int StringWidth(string p0) { throw new System.NotImplementedException(); }
	}
}
