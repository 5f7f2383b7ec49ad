namespace bririlin.unity.secure
{
	public class XString
	{
		public string Get() { throw new System.NotImplementedException(); }
	}
}
