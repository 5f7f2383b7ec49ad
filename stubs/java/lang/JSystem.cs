// Stand-in for java.lang.System: the clock.
namespace java.lang
{
	public class JSystem
	{
		public static long CurrentTimeMillis()
		{
			return System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}
}
