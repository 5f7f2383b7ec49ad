namespace game
{
	public class FixEvent
	{
		public bool CheckEvent() { throw new System.NotImplementedException(); }
		public void ExeEvent() { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt exeNum_;
		public int id_;
		public int[][] moveScript_;
		public int oneLimit_;
	}
}
