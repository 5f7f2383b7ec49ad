// Stand-in for the Unity engine's Time class: the host advances it once per frame.
namespace UnityEngine
{
	public class Time
	{
		public static float deltaTime;
		public static float time;

		public static void Advance(float dt)
		{
			deltaTime = dt;
			time += dt;
		}
	}
}
