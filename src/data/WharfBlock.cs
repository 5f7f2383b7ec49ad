namespace data
{
	// A block of the base wharf.
	public class WharfBlock
	{
		// type_: 0 empty lot to build on, 1 shop, 2 rubble, 3 tavern.
		public string name_;
		public int type_;
		// 1 for a block that has been pulled down.
		public int destruct_;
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
	}
}
