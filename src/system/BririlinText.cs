namespace system
{
	public class BririlinText
	{
		// The framework's own texts, translated like the game's.
		public static string LT(string text)
		{
			return bririlin.unity.util.Language.TranslateText(text, true);
		}
	}
}
