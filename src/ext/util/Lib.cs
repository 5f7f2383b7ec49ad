namespace ext.util
{
	public class Lib
	{
		public static void AllUnuseImage() { throw new System.NotImplementedException(); }
		public static bool CheckLength(game.map.LandChip[][] p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public static bool CheckLength(game.map.ShipInChip[][] p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public static bool CheckLength(object p0, int p1) { throw new System.NotImplementedException(); }
		public static void ClearAlpha(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public static string ConvBlockWord(string p0) { throw new System.NotImplementedException(); }
		public static void DrawMater(bririlin.unity.ui.Graphics p0, bririlin.unity.io.ResourceManager p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void DrawMiniNum(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public static void DrawMoney(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void FillAlpha(bririlin.unity.ui.Graphics p0, bool p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
		public static void FillAlpha(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void FillFade(bririlin.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public static void FillGradationRectU(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
		public static void FillGradationRectV(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
		public static int GetColorOfRGB(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public static int GetNumWidth(int p0) { throw new System.NotImplementedException(); }
		public static int GetRatio(long p0, long p1) { throw new System.NotImplementedException(); }
		public static string GetRealTimeStr(long p0) { throw new System.NotImplementedException(); }
		public static string GetTimeStr(long p0) { throw new System.NotImplementedException(); }
		public static string GetYesNoStr(sbyte p0) { throw new System.NotImplementedException(); }
		public static void Log(string p0) { throw new System.NotImplementedException(); }
		public static int Random(int p0) { throw new System.NotImplementedException(); }
		public static void SetCenterOrigin(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
		public static void SetFontSize(bririlin.unity.ui.Graphics p0, bririlin.unity.ui.Font p1, int p2) { throw new System.NotImplementedException(); }
		public static void SetHalfDarkAlpha(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
	}
}
