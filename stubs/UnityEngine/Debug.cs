// Stand-in for the Unity engine's Debug class: writes to the console.
namespace UnityEngine
{
	public class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			System.Console.Error.WriteLine("Error: " + message);
		}

		public static void LogWarning(object message)
		{
			System.Console.WriteLine("Warning: " + message);
		}
	}
}
