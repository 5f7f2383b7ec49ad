// Stand-in for the bririlin framework's build configuration; DEBUG is on when env GAME_DEBUG is "1".
namespace bririlin.common.cfg
{
	public class Config
	{
		// 3 would be the iOS build; this is the Android one.
		public const int APPLI_TYPE = 1;
		public static bool DEBUG = System.Environment.GetEnvironmentVariable("GAME_DEBUG") == "1";
		public static readonly bool DEBUG_CMD = DEBUG;
		public const string PID = "PID";
		public static readonly bool PRINT = DEBUG;
	}
}
