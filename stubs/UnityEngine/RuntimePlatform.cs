// Stand-in for the Unity engine's RuntimePlatform enum.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		IPhonePlayer,
		Android,
	}
}
