// Stand-in for the bririlin framework's FastVector (a light list); the code only creates one.
namespace bririlin.unity.util
{
	public class FastVector
	{
	}
}
