namespace system.tapjoy
{
	public class MyTapjoy
	{
		public static system.tapjoy.MyTapjoy GetInstance() { throw new System.NotImplementedException(); }
		public system.tapjoy.Tapjoy.OfferState GetOfferState() { throw new System.NotImplementedException(); }
		public void ShowMovie() { throw new System.NotImplementedException(); }
	}
}
