// Stand-in for the bririlin framework's StringUtil: splitting, <n> placeholders and padding.
namespace bririlin.unity.util
{
	public class StringUtil
	{
		// Pads text on the left with pad up to length: ("2", 2, '0') gives "02".
		public static string FormatString(string text, int length, char pad)
		{
			return text.PadLeft(length, pad);
		}

		public static string Replace(string text, string from, string to)
		{
			if (text == null)
			{
				return null;
			}
			return text.Replace(from, to);
		}

		// Fills <0>, <1>, ... with the tab-separated values: ("<0> to <1>", "a\tb") gives "a to b".
		public static string Replace(string format, string values)
		{
			if (format == null)
			{
				return null;
			}
			string[] parts = Split(values, "\t");
			for (int i = 0; i < parts.Length; i++)
			{
				format = format.Replace("<" + i + ">", parts[i]);
			}
			return format;
		}

		// Empty pieces are kept, so text without the separator gives one piece; trim trims each piece.
		public static string[] Split(string text, string separator, bool trim)
		{
			string[] parts = Split(text, separator);
			if (trim)
			{
				for (int i = 0; i < parts.Length; i++)
				{
					parts[i] = parts[i].Trim();
				}
			}
			return parts;
		}

		public static string[] Split(string text, string separator)
		{
			if (text == null)
			{
				text = string.Empty;
			}
			return text.Split(new string[] { separator }, System.StringSplitOptions.None);
		}
	}
}
