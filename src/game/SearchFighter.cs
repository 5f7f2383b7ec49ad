namespace game
{
	public class SearchFighter
	{
	}
}
