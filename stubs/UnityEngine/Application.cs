namespace UnityEngine
{
	public class Application
	{
		public static UnityEngine.RuntimePlatform platform;
	}
}
