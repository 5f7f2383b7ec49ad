namespace data
{
	public class EnemyModel
	{
		public string name_;
		public int newFind_;
		public int size_;
		public static string[] SIZE_STR;
		public int sortID_;
	}
}
