namespace game.map
{
	public class WharfMap : game.map.MapBase
	{
	}
}
