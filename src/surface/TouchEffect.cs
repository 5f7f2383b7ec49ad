namespace surface
{
	public class TouchEffect
	{
		public int[] arg_;
	}
}
