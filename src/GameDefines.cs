public class GameDefines
{
	public static bool B_NeedCallSDKQuit { get; set; }
	public static string DownloadSkipToUrl { get; set; }
	public const int GAME_ID = 9078;
	public const bool IS_SHOW_CHANNEL_LOGOUT = false;
	public const bool IS_SHOW_JIFEN = false;
	public static bool ISForShenHe { get; set; }
	public static bool isMultiPlayerLogin;
	public static bool isServerFull;
	public static string Setting_GameServerID { get; set; }
	public static string Setting_LoginName { get; set; }
	public static string Setting_LoginPass { get; set; }
	public static int Setting_ScreenQuality { get; set; }
	public static bool UpgradCanBeUse { get; set; }
	public const string URL_SITE = "URL_SITE";
	public static void WriteConfigFile() { throw new System.NotImplementedException(); }
}
