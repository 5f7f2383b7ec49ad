namespace bririlin.unity.ui
{
	public class OffScreen
	{
		public bririlin.unity.ui.Image Image { get; set; }
	}
}
