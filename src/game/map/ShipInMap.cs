namespace game.map
{
	public class ShipInMap : game.map.MapBase
	{
		public java.util.Vector<game.map.ShipInChip> analyzeChips_;
		public bool CheckBuild(data.ShipInChipModel p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public int ColParam(bool p0) { throw new System.NotImplementedException(); }
		public int level_;
		public game.map.ShipInChip[][] mapchips_;
		public java.util.Vector<game.map.ShipInChip> noRoadChips_;
		public java.util.Vector<game.map.ShipInChip> prisonChips_;
		public void UpdataMapInfo(bool p0) { throw new System.NotImplementedException(); }
		public java.util.Vector<game.map.ShipInChip> warehouseChips_;
	}
}
