/*
 * GameView.AddEffect creates these; the constructor sets all fields but arg_, which stays null.
 */
namespace surface
{
	public class TouchEffect
	{
		public int type_;
		public int x_;
		public int y_;
		public int life_;
		public object obj_;
		public int[] arg_;

		public TouchEffect(int type, int x, int y, int life, object obj)
		{
			type_ = type;
			x_ = x;
			y_ = y;
			life_ = life;
			obj_ = obj;
		}
	}
}
