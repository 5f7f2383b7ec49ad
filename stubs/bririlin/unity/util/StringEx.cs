// Stand-in for the bririlin framework's StringEx: null-safe string helpers.
namespace bririlin.unity.util
{
	public class StringEx
	{
		// A null string has length 0.
		public static int Length(string text)
		{
			if (text == null)
			{
				return 0;
			}
			return text.Length;
		}
	}
}
