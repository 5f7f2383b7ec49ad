namespace data
{
	public class Skill
	{
		public int cost_;
		public void DrawIcon(bririlin.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public string name_;
		public int type_;
	}
}
