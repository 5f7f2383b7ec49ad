namespace data
{
	public class WeeklyBonus
	{
		public string explain_;
		public string name_;
	}
}
