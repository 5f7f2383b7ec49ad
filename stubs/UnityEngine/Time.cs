namespace UnityEngine
{
	public class Time
	{
		public static float deltaTime;
		public static float time;
	}
}
