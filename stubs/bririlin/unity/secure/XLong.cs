namespace bririlin.unity.secure
{
	public class XLong
	{
		public void Set(int p0) { throw new System.NotImplementedException(); }
	}
}
