namespace game
{
	public class SearchCourse
	{
		// The battle on the course, null between battles.
		public FieldBase battle_;
	}
}
