namespace game.map
{
	public class LandMap : game.map.MapBase
	{
		public int[] basePos_;
		public game.map.LandChip GetSearchParent(game.map.LandArea p0) { throw new System.NotImplementedException(); }
		public game.map.LandChip[][] mapchips_;
		public int[][] piratePos_;
	}
}
