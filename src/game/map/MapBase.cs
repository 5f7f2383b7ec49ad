namespace game.map
{
	public class MapBase
	{
		public int baseType_;
		public int[] GetCellCenter(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
