// Stand-in for the Unity engine's Application class: the platform comes from env GAME_PLATFORM.
namespace UnityEngine
{
	public class Application
	{
		public static RuntimePlatform platform = ReadPlatform();

		private static RuntimePlatform ReadPlatform()
		{
			string name = System.Environment.GetEnvironmentVariable("GAME_PLATFORM");
			RuntimePlatform value;
			if (name != null && System.Enum.TryParse(name, out value) && System.Enum.IsDefined(typeof(RuntimePlatform), value))
			{
				return value;
			}
			return RuntimePlatform.Android;
		}
	}
}
