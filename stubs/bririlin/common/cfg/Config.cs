namespace bririlin.common.cfg
{
	public class Config
	{
		public const int APPLI_TYPE = 9096;
		public const bool DEBUG = false;
		public const bool DEBUG_CMD = false;
		public const string PID = "PID";
		public const bool PRINT = false;
	}
}
