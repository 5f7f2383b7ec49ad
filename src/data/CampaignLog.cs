namespace data
{
	public class CampaignLog
	{
		public string GetTime() { throw new System.NotImplementedException(); }
		public System.Collections.Generic.List<int[]> log_;
		public string timeZone_;
	}
}
