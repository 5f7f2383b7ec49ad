namespace surface
{
	public class GameView
	{
		public surface.TouchEffect AddEffect(int p0, int p1, int p2, int p3, object p4) { throw new System.NotImplementedException(); }
		public static void AddTouch(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, bririlin.unity.io.Seb p4, int p5, int p6, bririlin.unity.ui.TouchOption p7) { throw new System.NotImplementedException(); }
		public static void AddTouch(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public static void AddTouch(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void AddTouch(int p0) { throw new System.NotImplementedException(); }
		public int GetGameHeight() { throw new System.NotImplementedException(); }
		public int GetGameWidth() { throw new System.NotImplementedException(); }
	}
}
