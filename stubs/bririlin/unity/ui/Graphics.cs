namespace bririlin.unity.ui
{
	public class Graphics
	{
		public void BeginGLRender(bool p0) { throw new System.NotImplementedException(); }
		public void ClearClip() { throw new System.NotImplementedException(); }
		public void ClipRect(int p0, int p1, int p2, int p3, bool p4) { throw new System.NotImplementedException(); }
		public void DrawImage(bririlin.unity.ui.Image p0, float p1, float p2) { throw new System.NotImplementedException(); }
		public void DrawImage(bririlin.unity.ui.Image p0, int p1, int p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public void DrawLine(int p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawRect(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public void DrawString(long p0, float p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawString(string p0, float p1, float p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawString(string p0, float p1, float p2) { throw new System.NotImplementedException(); }
		public void DrawString(string p0, string p1, float p2, float p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawString(string p0, string p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawString2(string p0, float p1, float p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawString2(string p0, float p1, int p2) { throw new System.NotImplementedException(); }
		public void DrawString2(string p0, string p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawStringBold(string p0, float p1, float p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawStringBold(string p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void EndGLRender(bool p0) { throw new System.NotImplementedException(); }
		public void FillRect(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public int GetColor() { throw new System.NotImplementedException(); }
		public static int GetColorOfRGB(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public bririlin.unity.ui.Font GetFont() { throw new System.NotImplementedException(); }
		public bririlin.unity.ui.Font GetFont(object p0) { throw new System.NotImplementedException(); }
		public int GetOriginX() { throw new System.NotImplementedException(); }
		public int GetOriginY() { throw new System.NotImplementedException(); }
		public void PopClip() { throw new System.NotImplementedException(); }
		public void PopFont() { throw new System.NotImplementedException(); }
		public void PopOrigin() { throw new System.NotImplementedException(); }
		public void PushClip(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public void PushFont(int p0) { throw new System.NotImplementedException(); }
		public void PushOrigin(int p0, int p1, bool p2) { throw new System.NotImplementedException(); }
		public void SetClip(float p0, float p1, float p2, float p3) { throw new System.NotImplementedException(); }
		public void SetColor(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void SetColor(int p0) { throw new System.NotImplementedException(); }
		public void SetOrigin(int p0, int p1) { throw new System.NotImplementedException(); }
		public void SetRenderMode() { throw new System.NotImplementedException(); }
		public void SetRenderMode(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
	}
}
