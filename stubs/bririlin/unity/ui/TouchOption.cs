namespace bririlin.unity.ui
{
	public class TouchOption
	{
		public static bririlin.unity.ui.TouchOption Create() { throw new System.NotImplementedException(); }
		public bririlin.unity.ui.TouchOption Margin(int p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
	}
}
