namespace data
{
	public class DeckObjModel
	{
		public int type_;
	}
}
