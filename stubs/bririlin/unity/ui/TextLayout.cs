namespace bririlin.unity.ui
{
	public class TextLayout
	{
		public static void Draw(bririlin.unity.ui.Graphics p0, string p1, float p2, float p3, float p4, float p5, int p6, int p7, int p8) { throw new System.NotImplementedException(); }
	}
}
