namespace bririlin.unity.util
{
	public class StringEx
	{
		public static int Length(string p0) { throw new System.NotImplementedException(); }
	}
}
