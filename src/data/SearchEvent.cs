namespace data
{
	// An event met on a quest, and how often it has run.
	public class SearchEvent
	{
		public bririlin.unity.secure.XInt exeNum_ = new bririlin.unity.secure.XInt(0, "exeNum");
	}
}
