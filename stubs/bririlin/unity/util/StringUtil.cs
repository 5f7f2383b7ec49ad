namespace bririlin.unity.util
{
	public class StringUtil
	{
		public static string FormatString(string p0, int p1, char p2) { throw new System.NotImplementedException(); }
		public static string Replace(string p0, string p1, string p2) { throw new System.NotImplementedException(); }
		public static string Replace(string p0, string p1) { throw new System.NotImplementedException(); }
		public static string[] Split(string p0, string p1, bool p2) { throw new System.NotImplementedException(); }
		public static string[] Split(string p0, string p1) { throw new System.NotImplementedException(); }
	}
}
