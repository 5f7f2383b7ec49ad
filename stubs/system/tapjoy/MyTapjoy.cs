// Stand-in for the Tapjoy movie-offer SDK: shows nothing; the offer state comes from env GAME_TAPJOY_STATE or offerState_.
namespace system.tapjoy
{
	public class MyTapjoy
	{
		// The state GetOfferState answers; the host or a test may set it.
		public static Tapjoy.OfferState offerState_ = ReadState();

		private static MyTapjoy instance_ = new MyTapjoy();

		public int moviesShown_;

		public static MyTapjoy GetInstance()
		{
			return instance_;
		}

		public Tapjoy.OfferState GetOfferState()
		{
			return offerState_;
		}

		public void ShowMovie()
		{
			moviesShown_++;
			UnityEngine.Debug.Log("MyTapjoy: ShowMovie");
		}

		private static Tapjoy.OfferState ReadState()
		{
			string name = System.Environment.GetEnvironmentVariable("GAME_TAPJOY_STATE");
			Tapjoy.OfferState state;
			if (name != null && System.Enum.TryParse(name, out state) && System.Enum.IsDefined(typeof(Tapjoy.OfferState), state))
			{
				return state;
			}
			return Tapjoy.OfferState.Failed;
		}
	}
}
