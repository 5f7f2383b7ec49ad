// Stand-in for the Unity engine's Input class: the host sets the DoJa key bits held this frame.
namespace UnityEngine
{
	public class Input
	{
		private static int keyBits_;

		public static int GetKeyBits()
		{
			return keyBits_;
		}

		public static void SetKeyBits(int bits)
		{
			keyBits_ = bits;
		}
	}
}
