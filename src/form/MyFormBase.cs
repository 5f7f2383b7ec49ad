namespace form
{
	public class MyFormBase : bririlin.unity.form.FormBase
	{
		public MyFormBase() { }
		public MyFormBase(int p0) { }
		public static main.AppData apdat_;
		public static int[] Camera(int p0) { throw new System.NotImplementedException(); }
		public bririlin.unity.ui.Canvas canvas_;
		public static void DrawMiniBox(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public static int[] Drug(int p0) { throw new System.NotImplementedException(); }
		public static void FillFullAlpha(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public bool IsMenu() { throw new System.NotImplementedException(); }
		public static bool Jp() { throw new System.NotImplementedException(); }
		public static string LT(string p0, long p1) { throw new System.NotImplementedException(); }
		public static string LT(string p0, string p1) { throw new System.NotImplementedException(); }
		public static string LT(string p0) { throw new System.NotImplementedException(); }
		public bool Pop() { throw new System.NotImplementedException(); }
		public bool Push(bririlin.unity.form.FormBase p0) { throw new System.NotImplementedException(); }
		public bool Push(string p0) { throw new System.NotImplementedException(); }
		public static int[] Slist(int p0, int p1) { throw new System.NotImplementedException(); }
		public surface.GameView view_;
		public const int WINDOW_OFFSET_Y = 9002;
		public const int WNDFLAG_BOX = 9001;
	}
}
