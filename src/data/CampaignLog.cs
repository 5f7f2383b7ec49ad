using System.Collections.Generic;

namespace data
{
	// One campaign report: when, and per campaign {campaign index, the player's count, the friends' count}.
	public class CampaignLog
	{
		// Seconds since 1970.
		public long time_;
		public string timeZone_;
		public List<int[]> log_ = new List<int[]>();

		public string GetTime()
		{
			return ext.util.Lib.GetRealTimeStr(time_);
		}
	}
}
