/*
 * Rank, wins and losses of one net battle entry; the total adds both counts.
 */
namespace game
{
	public class NetBattleData
	{
		public string friendId_;
		public string name_;
		public int rank_;
		public int win_;
		public int lose_;

		public long GetTotalBattleNum()
		{
			return win_ + lose_;
		}
	}
}
