namespace bririlin.unity.system
{
	public class BririlinBase
	{
		public void AccessCounter(int p0, string p1) { throw new System.NotImplementedException(); }
		public string GetFriendId() { throw new System.NotImplementedException(); }
		public static bririlin.unity.system.BririlinBase GetInstance() { throw new System.NotImplementedException(); }
	}
}
