namespace game.map
{
	public class WharfArea
	{
		// Top-left cell and size on the wharf map.
		public int x_;
		public int y_;
		public int w_ = 1;
		public int h_ = 1;
		public int blockID_;
		public int open_;
		// 1 once the player has looked at the area.
		public int new_;

		public data.WharfBlock GetBlock()
		{
			return form.MyFormBase.apdat_.wharfBlockList_[blockID_];
		}
	}
}
