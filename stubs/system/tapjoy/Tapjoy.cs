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
