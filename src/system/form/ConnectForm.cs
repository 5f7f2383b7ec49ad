namespace system.form
{
	public class ConnectForm
	{
		// The "connecting" sign in the middle of the screen.
		public static void DrawConnect(bririlin.unity.ui.Graphics g)
		{
			g.SetColor(0, 0, 0);
			g.FillRect(60, 108, 120, 24);
			g.SetColor(255, 255, 255);
			g.DrawString(BririlinText.LT("通信中"), 120, 114, 2);
		}
	}
}
