namespace form.app
{
	public class IApplication
	{
		public static form.app.IApplication GetCurrentApp() { throw new System.NotImplementedException(); }
		public float GetHalfResolutionScaleRatio() { throw new System.NotImplementedException(); }
		public string GetPackageName() { throw new System.NotImplementedException(); }
		public int GetResolutionScaleRatio() { throw new System.NotImplementedException(); }
		public void SetOrientation(int p0) { throw new System.NotImplementedException(); }
		public void SetResolutionScaleRatio(float p0) { throw new System.NotImplementedException(); }
	}
}
