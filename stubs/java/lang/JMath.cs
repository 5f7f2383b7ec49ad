namespace java.lang
{
	public class JMath
	{
		public static int Abs(int p0) { throw new System.NotImplementedException(); }
	}
}
