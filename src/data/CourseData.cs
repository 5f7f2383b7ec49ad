namespace data
{
	public class CourseData
	{
		public bririlin.unity.secure.XInt clearNum_;
	}
}
