namespace data
{
	public class CharModel
	{
		public string anotherName_;
		public data.CharModel CreateChar(int p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public static void Draw(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7, data.Job p8, int p9) { throw new System.NotImplementedException(); }
		public void Draw(bririlin.unity.ui.Graphics p0, float p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
	}
}
