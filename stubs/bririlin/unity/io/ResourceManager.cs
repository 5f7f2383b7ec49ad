namespace bririlin.unity.io
{
	public class ResourceManager
	{
		public ResourceManager(string p0, string p1, string p2, string p3, string p4, string p5, string p6) { }
		public void Dispose() { throw new System.NotImplementedException(); }
		public void DrawSeb(bririlin.unity.ui.Graphics p0, float p1, float p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawSeb(bririlin.unity.ui.Graphics p0, float p1, float p2, int p3) { throw new System.NotImplementedException(); }
		public bririlin.unity.ui.Image[] img;
		public void Load(byte[] p0, int p1) { throw new System.NotImplementedException(); }
		public bririlin.unity.io.Seb[] seb;
	}
}
