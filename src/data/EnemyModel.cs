namespace data
{
	public class EnemyModel
	{
		// Names of the sizes, by size_.
		public static string[] SIZE_STR;

		public string name_;
		// Place in the picture book.
		public int sortID_;
		public int size_;
		// 1 once the monster has been found.
		public int newFind_;
	}
}
