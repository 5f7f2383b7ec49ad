namespace game
{
	public class NetBattleManager
	{
		public void AddBonus(object[] p0) { throw new System.NotImplementedException(); }
		public void DrawBonus(bririlin.unity.ui.Graphics p0, object[] p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public int[] GetNetBattlePos() { throw new System.NotImplementedException(); }
		public long GetTotalBattleNum() { throw new System.NotImplementedException(); }
		public int GetTotalLose() { throw new System.NotImplementedException(); }
		public int GetTotalWin() { throw new System.NotImplementedException(); }
		public int netBattleExp_;
		public int netBattleRank_;
		public long nextWeekMonday_;
	}
}
