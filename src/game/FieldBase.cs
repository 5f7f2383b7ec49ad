namespace game
{
	public class FieldBase
	{
		public int[] battleCommandEffect_;
		public int battleTime_;
		public int cheerUpNum_;
		public long commandGauge_;
		public int commandPoint_;
		public java.util.Vector[] force_;
		public int GetCommandPoint(game.Cheer p0) { throw new System.NotImplementedException(); }
		public int GetGaugeAddLv() { throw new System.NotImplementedException(); }
		public java.util.Vector GetLineFighter(java.util.Vector p0, int p1) { throw new System.NotImplementedException(); }
		public int GetTotalForceNum(int p0) { throw new System.NotImplementedException(); }
		public bool IsBattleState() { throw new System.NotImplementedException(); }
		public game.ShipData shipData_;
	}
}
