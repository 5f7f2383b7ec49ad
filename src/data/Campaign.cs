namespace data
{
	// A campaign everybody works towards: the player's count plus the friends' reach the target.
	public class Campaign
	{
		public string name_;
		public int targetNum_;
		public int num_;
		public int friendNum_;

		// The player's count; it does not go below 0.
		public void AddNum(int num)
		{
			num_ += num;
			if (num_ < 0)
			{
				num_ = 0;
			}
		}

		public int GetTotalNum()
		{
			return num_ + friendNum_;
		}
	}
}
