namespace java.lang
{
	public class JSystem
	{
		public static long CurrentTimeMillis() { throw new System.NotImplementedException(); }
	}
}
