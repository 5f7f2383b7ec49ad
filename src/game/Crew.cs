namespace game
{
	public class Crew
	{
		public bririlin.unity.secure.XInt battleHP_;
		public bririlin.unity.secure.XInt battleSP_;
		public void Draw(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public void DrawKnowMater(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt exp_;
		public int GetJobChangeNum() { throw new System.NotImplementedException(); }
		public float GetJobName() { throw new System.NotImplementedException(); }
		public int GetLv() { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt GetLvExp(int p0) { throw new System.NotImplementedException(); }
		public int GetLvMax() { throw new System.NotImplementedException(); }
		public string GetName() { throw new System.NotImplementedException(); }
		public long GetNextExp() { throw new System.NotImplementedException(); }
		public int GetNextExpRatio() { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt GetParam(int p0) { throw new System.NotImplementedException(); }
		public game.Human human_;
		public bool IsDead() { throw new System.NotImplementedException(); }
		public bool IsKnowLvMax(int p0) { throw new System.NotImplementedException(); }
		public bool IsLvMax() { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt[] knowExp_;
		public bririlin.unity.secure.XInt[] knowLv_;
		public bririlin.unity.secure.XInt lv_;
		public void SetName(string p0) { throw new System.NotImplementedException(); }
		public int type_;
	}
}
