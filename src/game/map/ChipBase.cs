namespace game.map
{
	public class ChipBase
	{
	}
}
