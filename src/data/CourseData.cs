namespace data
{
	// A quest course and how often it has been cleared.
	public class CourseData
	{
		public string name_;
		public bririlin.unity.secure.XInt clearNum_ = new bririlin.unity.secure.XInt(0, "clearNum");
	}
}
