namespace game.map
{
	public class LandArea
	{
		public int clear_;
		public int show_;

		// The area's number: its place in the area table.
		public int GetNameA()
		{
			LandArea[] list = form.MyFormBase.apdat_.landAreaList_;
			for (int i = 0; i < list.Length; i++)
			{
				if (list[i] == this)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
