namespace game.map
{
	public class DeckChip : ChipBase
	{
		// The object's chip, on the chip an object stands on.
		public DeckChip building_;
		public data.DeckObjModel model_;

		public DeckChip(DeckMap map, int ax, int ay) : base(map, ax, ay)
		{
		}

		// Puts a deck object here; types 0 and 1 lead below deck.
		public void Build(data.DeckObjModel model)
		{
			model_ = model;
			building_ = this;
			if (model.type_ == 0 || model.type_ == 1)
			{
				((DeckMap)map_).doorChips_.AddElement(this);
			}
		}

		public data.DeckObjModel GetModel()
		{
			return model_;
		}

		public bool IsBuildParentChip()
		{
			return building_ == this;
		}
	}
}
