// Stand-in for java.lang.Integer: a boxed int.
namespace java.lang
{
	public class JInteger
	{
		private int value_;

		public JInteger(int value)
		{
			value_ = value;
		}

		public int IntValue()
		{
			return value_;
		}

		/// <summary>
		/// Bad or null text throws .NET exceptions, not Java's NumberFormatException.
		/// </summary>
		public static int ParseInt(string text)
		{
			return int.Parse(text, System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
