namespace game
{
	public class City
	{
		public bool CheckHideArea(int p0) { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XLong merchantTime_;
	}
}
