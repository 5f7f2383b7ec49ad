namespace data
{
	public class Balloon
	{
		public static void DrawFukidashi(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void DrawFukidashi(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
	}
}
