// Stand-in for the Tapjoy SDK's Tapjoy class (its offer states).
namespace system.tapjoy
{
	public class Tapjoy
	{
		public enum OfferState
		{
			Completed,
			Failed,
		}
	}
}
