using java.util;
using data;

namespace game.map
{
	public class ShipInMap : MapBase
	{
		public int level_;
		public ShipInChip[][] mapchips_;
		public Vector<ShipInChip> warehouseChips_ = new Vector<ShipInChip>();
		public Vector<ShipInChip> prisonChips_ = new Vector<ShipInChip>();
		public Vector<ShipInChip> analyzeChips_ = new Vector<ShipInChip>();
		// Buildings with no road beside them.
		public Vector<ShipInChip> noRoadChips_ = new Vector<ShipInChip>();
		// The ColParam last applied to the crew parameters.
		public int colParam_;

		public ShipInMap(int level, int w, int h)
		{
			baseType_ = 1;
			level_ = level;
			mapchips_ = new ShipInChip[h][];
			for (int y = 0; y < h; y++)
			{
				mapchips_[y] = new ShipInChip[w];
				for (int x = 0; x < w; x++)
				{
					mapchips_[y][x] = new ShipInChip(this, x, y);
				}
			}
			chips_ = mapchips_;
		}

		// The model fits at x,y when the cell is inside the map, suits the model and holds no building.
		public bool CheckBuild(ShipInChipModel model, int x, int y)
		{
			if (y < 0 || mapchips_.Length <= y || x < 0 || mapchips_[y].Length <= x)
			{
				return false;
			}
			ShipInChip chip = mapchips_[y][x];
			return chip.building_ == null && chip.CheckBuild(model);
		}

		// The storey's count for the crew parameter bonus: its buildings, and its roads too unless buildingsOnly.
		public int ColParam(bool buildingsOnly)
		{
			int num = 0;
			for (int y = 0; y < mapchips_.Length; y++)
			{
				for (int x = 0; x < mapchips_[y].Length; x++)
				{
					ShipInChip chip = mapchips_[y][x];
					if (chip.building_ == chip || (!buildingsOnly && chip.building_ == null && chip.modelID_ != 0))
					{
						num++;
					}
				}
			}
			return num;
		}

		// Rebuilds the building lists; the road check also when checkRoad.
		public void UpdateMapInfo(bool checkRoad)
		{
			warehouseChips_ = new Vector<ShipInChip>();
			prisonChips_ = new Vector<ShipInChip>();
			analyzeChips_ = new Vector<ShipInChip>();
			if (checkRoad)
			{
				noRoadChips_ = new Vector<ShipInChip>();
			}
			for (int y = 0; y < mapchips_.Length; y++)
			{
				for (int x = 0; x < mapchips_[y].Length; x++)
				{
					ShipInChip chip = mapchips_[y][x];
					if (chip.building_ != chip)
					{
						continue;
					}
					if (chip.IsWarehouseModel())
					{
						warehouseChips_.Add(chip);
					}
					if (chip.IsPrizonModel())
					{
						prisonChips_.Add(chip);
					}
					if (chip.GetModel().type_ == ShipInChip.TYPE_LAB)
					{
						analyzeChips_.Add(chip);
					}
					if (checkRoad && !IsRoad(x - 1, y) && !IsRoad(x + 1, y) && !IsRoad(x, y - 1) && !IsRoad(x, y + 1))
					{
						noRoadChips_.Add(chip);
					}
				}
			}
		}

		bool IsRoad(int x, int y)
		{
			if (y < 0 || mapchips_.Length <= y || x < 0 || mapchips_[y].Length <= x)
			{
				return false;
			}
			return mapchips_[y][x].building_ == null && mapchips_[y][x].modelID_ != 0;
		}
	}
}
