// Stand-in for java.util.Date: the time it was created.
namespace java.util
{
	public class JDate
	{
		private long time_ = java.lang.JSystem.CurrentTimeMillis();

		public long GetTime()
		{
			return time_;
		}
	}
}
