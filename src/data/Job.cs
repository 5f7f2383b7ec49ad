namespace data
{
	public class Job
	{
		public bool CheckWeight(data.EquipData p0, game.Crew p1) { throw new System.NotImplementedException(); }
		public void DrawSample(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public string explain_;
		public int find_;
		public string name_;
		public int WeaponCompatibility(data.EquipData p0, game.Character p1) { throw new System.NotImplementedException(); }
		public int[] weight_;
	}
}
