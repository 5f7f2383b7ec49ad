namespace main
{
	public class MyConst
	{
		public const int KEY_DOWN = 9142;
		public const int KEY_LEFT = 9138;
		public const int KEY_RIGHT = 9139;
		public const int KEY_SUBMIT = 9140;
		public const int KEY_UP = 9141;
	}
}
