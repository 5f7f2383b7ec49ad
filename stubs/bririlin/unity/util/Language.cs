namespace bririlin.unity.util
{
	public class Language
	{
		public static string GetLanguageCode() { throw new System.NotImplementedException(); }
		public static bool Japanese() { throw new System.NotImplementedException(); }
		public static string TranslateText(string p0, bool p1) { throw new System.NotImplementedException(); }
	}
}
