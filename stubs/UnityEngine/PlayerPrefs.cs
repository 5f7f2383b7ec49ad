namespace UnityEngine
{
	public class PlayerPrefs
	{
		public static bool HasKey(string p0) { throw new System.NotImplementedException(); }
		public static void SetInt(string p0, int p1) { throw new System.NotImplementedException(); }
	}
}
