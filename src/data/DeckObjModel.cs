namespace data
{
	// An object that stands on the deck.
	public class DeckObjModel
	{
		public string name_;
		// type_: 0 stairs down, 1 cabin door (both lead below deck), 2 mast, 3 cannon.
		public int type_;
	}
}
