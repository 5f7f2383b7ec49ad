namespace UnityEngine
{
	public class SystemInfo
	{
		public static string deviceUniqueIdentifier;
	}
}
