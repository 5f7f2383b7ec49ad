namespace game.map
{
	public class DeckMap : game.map.MapBase
	{
		public java.util.Vector doorChips_;
		public int[] GetCellCenter(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
