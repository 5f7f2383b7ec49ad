// Stand-in for the bririlin framework's OffScreen: an off-screen buffer, here a blank Image of its size.
namespace bririlin.unity.ui
{
	public class OffScreen
	{
		public bririlin.unity.ui.Image Image { get; set; }

		public OffScreen(int width, int height)
		{
			Image = new Image("offscreen", width, height);
		}
	}
}
