namespace form.app
{
	// The app and the game's start behaviour: Unity (here the host) creates it, calls Start once, then
	// Update and FixedUpdate each frame.
	public class IApplication : UnityEngine.MonoBehaviour
	{
		private static IApplication current_ = new IApplication();
		private main.AppData apdat_;

		private string packageName_;
		private float resolutionScaleRatio_ = 100f;
		// 0 to 3: the four screen orientations of the debug menu.
		private int orientation_;

		public IApplication()
		{
			current_ = this;
			packageName_ = System.Environment.GetEnvironmentVariable("GAME_PACKAGE_NAME");
			if (string.IsNullOrEmpty(packageName_))
			{
				packageName_ = "pirate.game";
			}
		}

		// The shared objects, the game (a new one, with the saved one laid over it), the game screen at the
		// bottom of the form stack, and the login through the net manager.
		public void Start()
		{
			apdat_ = new main.AppData();
			apdat_.canvas_ = new bririlin.unity.ui.Canvas();
			apdat_.view_ = new surface.GameView();
			apdat_.formMan_ = new bririlin.unity.form.FormManager(new bririlin.unity.ui.Graphics());
			apdat_.frmGame_ = new GameForm();
			apdat_.formMan_.Push(apdat_.frmGame_);
			GSNetManager net = new GSNetManager();
			Singleton<Globals>.Instance.MGSNetManager = net;
			net.RequestCheckChannelAndVersion(ThirdPartyPlatform.ChannelId, GameDefines.GAME_VERSION, ThirdPartyPlatform.SDKVersion);
		}

		// One frame: the keys, the top form's process, then every form drawn with this frame's touch areas.
		public void Update()
		{
			apdat_.canvas_.Update();
			apdat_.formMan_.Process();
			apdat_.formMan_.GetGraphics().Clear();
			surface.GameView.touches_.Clear();
			apdat_.formMan_.DrawAllForms();
		}

		public void FixedUpdate()
		{
			Singleton<Globals>.Instance.MGSNetManager.FixedUpdate();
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
