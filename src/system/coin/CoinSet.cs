/*
 * One entry of MyCoin's list: three int properties, each settable.
 */
namespace system.coin
{
	public class CoinSet
	{
		public int ItemId { get; set; }
		public int Num { get; set; }
		public int RemainDays { get; set; }
	}
}
