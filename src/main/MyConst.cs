namespace main
{
	// Key bits of the canvas (DoJa key codes).
	public class MyConst
	{
		public const int KEY_LEFT = 0x10000;
		public const int KEY_UP = 0x20000;
		public const int KEY_RIGHT = 0x40000;
		public const int KEY_DOWN = 0x80000;
		public const int KEY_SUBMIT = 0x100000;
	}
}
