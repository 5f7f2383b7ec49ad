namespace system.coin
{
	public class MyCoin
	{
		public System.Collections.Generic.List<system.coin.CoinSet> GetCoinList() { throw new System.NotImplementedException(); }
		public static system.coin.MyCoin GetInstance() { throw new System.NotImplementedException(); }
	}
}
