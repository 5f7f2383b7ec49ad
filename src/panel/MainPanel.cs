namespace panel
{
	public class MainPanel
	{
		public MainPanel(string p0, string p1, int p2) { }
		public void Show(bririlin.unity.ui.Canvas p0, System.Action<string> p1) { throw new System.NotImplementedException(); }
	}
}
