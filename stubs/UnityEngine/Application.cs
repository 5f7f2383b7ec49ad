// Stand-in for the Unity engine's Application class: the platform comes from env GAME_PLATFORM; Quit tells the host to stop.
namespace UnityEngine
{
	public class Application
	{
		public static RuntimePlatform platform = ReadPlatform();
		// Set by Quit; the host runs no frame after it.
		public static bool quit_;

		public static void Quit()
		{
			quit_ = true;
			Debug.Log("Application.Quit");
		}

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
