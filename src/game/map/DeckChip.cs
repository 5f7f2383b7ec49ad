namespace game.map
{
	public class DeckChip : game.map.ChipBase
	{
		public game.map.DeckChip building_;
		public int GetAX() { throw new System.NotImplementedException(); }
		public int GetAY() { throw new System.NotImplementedException(); }
		public data.DeckObjModel GetModel() { throw new System.NotImplementedException(); }
		public bool IsBuildParentChip() { throw new System.NotImplementedException(); }
	}
}
