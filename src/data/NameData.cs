namespace data
{
	// Names for new crews, picked at random.
	public class NameData
	{
		// Given names by gender (0 male, 1 female) and family names.
		public static string[][] firstNames_;
		public static string[] lastNames_;

		public static string CreateFirstName(int gender)
		{
			string[] names = firstNames_[gender == 1 ? 1 : 0];
			return names[ext.util.Lib.Random(names.Length)];
		}

		// Family names are the same for both genders.
		public static string CreateLastName(int gender)
		{
			return lastNames_[ext.util.Lib.Random(lastNames_.Length)];
		}
	}
}
