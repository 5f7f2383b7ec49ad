namespace form.app
{
	public class IApplication
	{
		private static IApplication current_ = new IApplication();

		private string packageName_;
		private float resolutionScaleRatio_ = 100f;
		// 0 to 3: the four screen orientations of the debug menu.
		private int orientation_;

		private IApplication()
		{
			packageName_ = System.Environment.GetEnvironmentVariable("GAME_PACKAGE_NAME");
			if (string.IsNullOrEmpty(packageName_))
			{
				packageName_ = "pirate.game";
			}
		}

		public static IApplication GetCurrentApp()
		{
			return current_;
		}

		public string GetPackageName()
		{
			return packageName_;
		}

		// Percent of the full resolution.
		public int GetResolutionScaleRatio()
		{
			return (int)resolutionScaleRatio_;
		}

		public float GetHalfResolutionScaleRatio()
		{
			return 50f;
		}

		public void SetResolutionScaleRatio(float ratio)
		{
			resolutionScaleRatio_ = ratio;
		}

		public void SetOrientation(int orientation)
		{
			orientation_ = orientation;
		}
	}
}
