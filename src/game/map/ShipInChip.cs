namespace game.map
{
	public class ShipInChip : game.map.ChipBase
	{
		public game.map.ShipInChip[][] areaChips_;
		public void Build(game.map.ShipInMap p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public game.map.ShipInChip building_;
		public java.util.Vector captureCrew_;
		public bool CheckBuild(data.ShipInChipModel p0) { throw new System.NotImplementedException(); }
		public void Destruct() { throw new System.NotImplementedException(); }
		public int GetAX() { throw new System.NotImplementedException(); }
		public int GetAY() { throw new System.NotImplementedException(); }
		public int GetDrawX() { throw new System.NotImplementedException(); }
		public int GetDrawY() { throw new System.NotImplementedException(); }
		public game.Human GetHouseHuman() { throw new System.NotImplementedException(); }
		public data.ShipInChipModel GetModel() { throw new System.NotImplementedException(); }
		public int GetModelID() { throw new System.NotImplementedException(); }
		public java.util.Vector<object[]> GetWarehouseItem() { throw new System.NotImplementedException(); }
		public int humanHouseID_;
		public bool IsDestruct() { throw new System.NotImplementedException(); }
		public bool IsPrizonModel() { throw new System.NotImplementedException(); }
		public bool IsSelectOk() { throw new System.NotImplementedException(); }
		public bool IsWarehouseModel() { throw new System.NotImplementedException(); }
		public int modelID_;
		public void SetWarehouseItem(java.util.Vector<object[]> p0) { throw new System.NotImplementedException(); }
		public java.util.Vector<int[]> shopGoods_;
	}
}
