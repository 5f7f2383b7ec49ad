using java.util;
using data;
using form;

namespace game.map
{
	public class ShipInChip : ChipBase
	{
		// Values of ShipInChipModel.type_ the chips rely on.
		public const int TYPE_ROAD = 0;
		public const int TYPE_ROOM = 1;
		public const int TYPE_WAREHOUSE = 2;
		public const int TYPE_LAB = 7;

		// Model 0 is the bare floor.
		public int modelID_;
		// The building's first chip, on every chip of a building; null on floor and road.
		public ShipInChip building_;
		// The chips a building covers (only on its first chip).
		public ShipInChip[][] areaChips_;
		public Vector captureCrew_;
		public Vector<int[]> shopGoods_;
		public int humanHouseID_ = -1;
		Vector<object[]> warehouseItem_;

		public ShipInChip(ShipInMap map, int ax, int ay) : base(map, ax, ay)
		{
		}

		public ShipInChipModel GetModel()
		{
			return MyFormBase.apdat_.shipInChipModel_[modelID_];
		}

		public int GetModelID()
		{
			return modelID_;
		}

		public bool IsSelectOk()
		{
			return building_ != null;
		}

		public bool IsDestruct()
		{
			return modelID_ != 0;
		}

		public bool IsWarehouseModel()
		{
			return modelID_ != 0 && GetModel().type_ == TYPE_WAREHOUSE;
		}

		public bool IsPrizonModel()
		{
			return modelID_ != 0 && GetModel().IsPrizon();
		}

		public int GetDrawX()
		{
			return map_.GetCellCenter(ax_, ay_)[0] - MapBase.CHIP_W / 2;
		}

		public int GetDrawY()
		{
			return map_.GetCellCenter(ax_, ay_)[1] - MapBase.CHIP_H / 2;
		}

		// A building may go on floor or road; a road only where no building stands.
		public bool CheckBuild(ShipInChipModel model)
		{
			return model.type_ != TYPE_ROAD || building_ == null;
		}

		// The models carry no size, so every building covers its one chip.
		public void Build(ShipInMap map, int modelID, int dir)
		{
			if (building_ != null)
			{
				Destruct();
			}
			modelID_ = modelID;
			if (GetModel().type_ == TYPE_ROAD)
			{
				return;
			}
			building_ = this;
			areaChips_ = new ShipInChip[][] { new ShipInChip[] { this } };
			captureCrew_ = new Vector();
			shopGoods_ = new Vector<int[]>();
			warehouseItem_ = new Vector<object[]>();
			humanHouseID_ = -1;
		}

		// Clears the building on this chip (with its prisoners, goods and stock), or the road.
		public void Destruct()
		{
			ShipInChip parent = building_;
			if (parent == null)
			{
				modelID_ = 0;
				return;
			}
			Human human = parent.GetHouseHuman();
			if (human != null)
			{
				human.homeLevel_ = -1;
			}
			parent.humanHouseID_ = -1;
			for (int i = 0; i < parent.areaChips_.Length; i++)
			{
				for (int j = 0; j < parent.areaChips_[i].Length; j++)
				{
					parent.areaChips_[i][j].modelID_ = 0;
					parent.areaChips_[i][j].building_ = null;
				}
			}
		}

		public Human GetHouseHuman()
		{
			if (humanHouseID_ < 0)
			{
				return null;
			}
			Vector humans = MyFormBase.apdat_.humans_[0];
			for (int i = 0; i < humans.Size(); i++)
			{
				Human human = (Human)humans.ElementAt(i);
				if (human.id_ == humanHouseID_)
				{
					return human;
				}
			}
			return null;
		}

		public Vector<object[]> GetWarehouseItem()
		{
			return warehouseItem_;
		}

		public void SetWarehouseItem(Vector<object[]> items)
		{
			warehouseItem_ = items;
		}
	}
}
