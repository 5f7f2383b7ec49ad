namespace game
{
	public class SearchCourse
	{
		public game.FieldBase battle_;
	}
}
