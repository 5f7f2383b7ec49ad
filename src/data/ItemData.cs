namespace data
{
	public class ItemData : BaseDataExt
	{
		// type_: 0 medicine, 1 knowledge book, 2 material, 3 dice.
		public const int TYPE_KNOW_UP = 1;

		// Names of the item types.
		public static string[] typeList_;

		public int type_;
		// Medicine: the HP healed. Knowledge book: the knowledge raised, -1 for all. Material: its level.
		public int value_;

		public int GetKnowUpType()
		{
			return value_;
		}

		public bool IsAllKnowUp()
		{
			return IsKnowUp() && value_ == -1;
		}

		public bool IsKnowUp()
		{
			return type_ == TYPE_KNOW_UP;
		}

		public override string GetTypeName()
		{
			return typeList_[type_];
		}
	}
}
