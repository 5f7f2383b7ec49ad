namespace UnityEngine
{
	public class Debug
	{
		public static void Log(object p0) { throw new System.NotImplementedException(); }
		public static void LogError(object p0) { throw new System.NotImplementedException(); }
		public static void LogWarning(object p0) { throw new System.NotImplementedException(); }
	}
}
