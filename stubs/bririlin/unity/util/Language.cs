// Stand-in for the bririlin framework's Language: the game runs in Japanese, so texts stay as written.
namespace bririlin.unity.util
{
	public class Language
	{
		public static string GetLanguageCode()
		{
			return "ja";
		}

		public static bool Japanese()
		{
			return true;
		}

		public static string TranslateText(string text, bool cache)
		{
			return text;
		}
	}
}
