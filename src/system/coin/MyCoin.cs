using System.Collections.Generic;

namespace system.coin
{
	// The coin sets the player has bought. Purchases add to the list; billing answers unpaid here, so it
	// only holds what the host or a test puts in it.
	public class MyCoin
	{
		private static MyCoin instance_ = new MyCoin();

		private List<CoinSet> coinList_ = new List<CoinSet>();

		public static MyCoin GetInstance()
		{
			return instance_;
		}

		public List<CoinSet> GetCoinList()
		{
			return coinList_;
		}
	}
}
