namespace panel
{
	// Text entry. There is no on-screen keyboard here: the host (or a test) puts the typed line in typedLine_
	// before the panel opens, and Show hands it to the form that opened the panel; null means cancel.
	public class MainPanel
	{
		public static string typedLine_;

		private int maxLength_;

		// title and text (the current value) would label an on-screen keyboard.
		public MainPanel(string title, string text, int maxLength)
		{
			maxLength_ = maxLength;
		}

		// Each typed line is used once; it is cut to the panel's length.
		public void Show(bririlin.unity.ui.Canvas canvas, System.Action<string> done)
		{
			string line = typedLine_;
			typedLine_ = null;
			if (line != null && maxLength_ < line.Length)
			{
				line = line.Substring(0, maxLength_);
			}
			done(line);
		}
	}
}
