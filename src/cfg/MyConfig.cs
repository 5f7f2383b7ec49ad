namespace cfg
{
	public class MyConfig
	{
		public const int SCREEN_WIDTH = 240;
		public const int SCREEN_HEIGHT = 240;

		// The version this client is; the backend answers whether a newer one exists.
		public const int APPLI_VERSION = 1;

		// The game's backend service, from GAME_BACKEND_URL (ends with '/'); a test may point it elsewhere.
		public static string BACKEND_URL = BackendUrl();

		// Click counter of the site banner; the caller appends "&name=value" parameters.
		public static string URL_SITECLICK
		{
			get { return BACKEND_URL + "siteclick?v=1"; }
		}

		// Debug screen choices: both modes index this list.
		public static string[] DEBUG_SUBSCRIPTION_LIST = new string[] { "DEFAULT", "ON", "OFF" };
		public static int DEBUG_SUBSCRIPTION_MODE;
		public static int DEBUG_AD_OFF_MODE;

		private static string BackendUrl()
		{
			string url = System.Environment.GetEnvironmentVariable("GAME_BACKEND_URL");
			if (string.IsNullOrEmpty(url))
			{
				return "http://127.0.0.1:9101/";
			}
			return url.EndsWith("/") ? url : url + "/";
		}
	}
}
