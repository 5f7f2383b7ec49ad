/*
 * Holds a weekly bonus's name and explanation text as plain public fields.
 */
namespace data
{
	public class WeeklyBonus
	{
		public string name_;
		public string explain_;
	}
}
