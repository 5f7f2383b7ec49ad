namespace bririlin.unity.native
{
	public class BririlinPlugin
	{
		public static bool IsTapjoyRestriction() { throw new System.NotImplementedException(); }
		public static bool IsWeakDrawDevice() { throw new System.NotImplementedException(); }
	}
}
