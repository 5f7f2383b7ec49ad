namespace system.form
{
	public class ConnectForm
	{
		public static void DrawConnect(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
	}
}
