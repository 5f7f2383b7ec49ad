namespace cfg
{
	public class MyConfig
	{
		public static int DEBUG_AD_OFF_MODE;
		public static string[] DEBUG_SUBSCRIPTION_LIST;
		public static int DEBUG_SUBSCRIPTION_MODE;
		public const int SCREEN_HEIGHT = 9086;
		public const int SCREEN_WIDTH = 9085;
		public const string URL_SITECLICK = "URL_SITECLICK";
	}
}
