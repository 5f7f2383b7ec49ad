namespace game
{
	public class NetBattleData
	{
		public string friendId_;
		public long GetTotalBattleNum() { throw new System.NotImplementedException(); }
		public string name_;
		public int rank_;
	}
}
