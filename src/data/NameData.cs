namespace data
{
	public class NameData
	{
		public static string CreateFirstName(int p0) { throw new System.NotImplementedException(); }
		public static string CreateLastName(int p0) { throw new System.NotImplementedException(); }
	}
}
