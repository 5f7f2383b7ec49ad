using bririlin.unity.secure;

namespace data
{
	// A building (or road) that goes on a ship storey.
	public class ShipInChipModel
	{
		// type_: 0 floor and road, 1 room, 2 warehouse, 3 prison, 4 shop, 7 laboratory.
		public const int TYPE_PRIZON = 3;
		public const int TYPE_SHOP = 4;

		public string name_;
		public int type_;
		public XInt buildCost_ = new XInt(0, "buildCost");
		// 1: building takes one from the stock (num_), pulling down gives it back.
		public int noNumLimit_;
		// 1: swap (入れ替え) can move it.
		public int buildNone_;
		// 1: visitors come to it.
		public int visitNone_;
		public int num_;

		public void Add(int num)
		{
			num_ += num;
			if (num_ < 0)
			{
				num_ = 0;
			}
		}

		public int GetNum()
		{
			return num_;
		}

		public bool IsPrizon()
		{
			return type_ == TYPE_PRIZON;
		}

		public bool IsShop()
		{
			return type_ == TYPE_SHOP;
		}
	}
}
