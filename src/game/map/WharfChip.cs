namespace game.map
{
	public class WharfChip : game.map.ChipBase
	{
		public game.map.WharfArea GetArea() { throw new System.NotImplementedException(); }
		public bool IsOpenArea() { throw new System.NotImplementedException(); }
	}
}
