namespace data
{
	public class SearchEvent
	{
		public bririlin.unity.secure.XInt exeNum_;
	}
}
