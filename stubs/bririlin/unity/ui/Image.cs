namespace bririlin.unity.ui
{
	public class Image
	{
	}
}
