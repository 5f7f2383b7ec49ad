namespace bririlin.unity.ui
{
	public class Canvas
	{
		public bool CheckKeyPulse(int p0) { throw new System.NotImplementedException(); }
		public bool CheckKeyRepeat(int p0) { throw new System.NotImplementedException(); }
		public bool CheckKeyState(int p0) { throw new System.NotImplementedException(); }
		public static void OpenBrowser(string p0) { throw new System.NotImplementedException(); }
	}
}
