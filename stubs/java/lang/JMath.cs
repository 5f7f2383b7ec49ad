// Stand-in for java.lang.Math.
namespace java.lang
{
	public class JMath
	{
		// As in Java, Abs(int.MinValue) is int.MinValue (System.Math.Abs would throw).
		public static int Abs(int value)
		{
			return value < 0 ? -value : value;
		}
	}
}
