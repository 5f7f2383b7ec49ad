namespace game
{
	public class ForceEditData
	{
		public static game.ForceEditData GetInstance() { throw new System.NotImplementedException(); }
		public void Init() { throw new System.NotImplementedException(); }
	}
}
