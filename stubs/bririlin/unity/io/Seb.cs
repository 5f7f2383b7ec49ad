namespace bririlin.unity.io
{
	public class Seb
	{
		public void Draw(bririlin.unity.ui.Graphics p0, int p1, int p2, bririlin.unity.ui.Image[] p3, int p4) { throw new System.NotImplementedException(); }
		public int GetMaxFrame() { throw new System.NotImplementedException(); }
		public int[] GetSprite(int p0, int p1) { throw new System.NotImplementedException(); }
	}
}
