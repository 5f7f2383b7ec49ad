// Stand-in for the bririlin framework's native device plugin: a desktop with no ad-tracking limit.
namespace bririlin.unity.native
{
	public class BririlinPlugin
	{
		public static bool IsTapjoyRestriction()
		{
			return false;
		}

		public static bool IsWeakDrawDevice()
		{
			return false;
		}
	}
}
