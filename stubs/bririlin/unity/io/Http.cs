namespace bririlin.unity.io
{
	public class Http
	{
		public static void Connect(string p0, object p1, bool p2) { throw new System.NotImplementedException(); }
		public static string PopErrorText() { throw new System.NotImplementedException(); }
	}
}
