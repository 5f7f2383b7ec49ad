namespace system
{
	public class BririlinText
	{
		public static string LT(string p0) { throw new System.NotImplementedException(); }
	}
}
