// Stand-in for the bririlin framework's Canvas: DoJa key state read once a frame from UnityEngine.Input.
namespace bririlin.unity.ui
{
	public class Canvas
	{
		// Frames a key must be held before CheckKeyRepeat fires every frame.
		private const int REPEAT_FRAMES = 10;

		// The last URL given to OpenBrowser (no browser here).
		public static string LastUrl;

		private int keyState_;
		private int keyPulse_;
		private int[] holdFrames_ = new int[32];

		public Canvas()
		{
		}

		public void Update()
		{
			int bits = UnityEngine.Input.GetKeyBits();
			keyPulse_ = bits & ~keyState_;
			keyState_ = bits;
			for (int i = 0; i < 32; i++)
			{
				if ((bits & (1 << i)) != 0)
				{
					holdFrames_[i]++;
				}
				else
				{
					holdFrames_[i] = 0;
				}
			}
		}

		public bool CheckKeyState(int bits)
		{
			return (keyState_ & bits) != 0;
		}

		public bool CheckKeyPulse(int bits)
		{
			return (keyPulse_ & bits) != 0;
		}

		public bool CheckKeyRepeat(int bits)
		{
			if (CheckKeyPulse(bits))
			{
				return true;
			}
			for (int i = 0; i < 32; i++)
			{
				if ((bits & (1 << i)) != 0 && REPEAT_FRAMES <= holdFrames_[i])
				{
					return true;
				}
			}
			return false;
		}

		public static void OpenBrowser(string url)
		{
			LastUrl = url;
			bririlin.unity.util.Log.Info("OpenBrowser: " + url);
		}
	}
}
