namespace bririlin.unity.util
{
	public class Log
	{
		public static void Info(string p0) { throw new System.NotImplementedException(); }
		public static void Info(System.Exception p0) { throw new System.NotImplementedException(); }
	}
}
