namespace java.lang
{
	public class JInteger
	{
		public JInteger(int p0) { }
		public int IntValue() { throw new System.NotImplementedException(); }
		public static int ParseInt(string p0) { throw new System.NotImplementedException(); }
	}
}
