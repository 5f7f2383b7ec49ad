public class ThirdPartyPlatform
{
	public static string ChannelId { get; set; }
	public static bool IsInputActivtionCode { get; set; }
	public static bool isUseTapJoyMovie;
	public static string LoginAdress { get; set; }
	public static int MovieADShow { get; set; }
	public static bool needActivtionCode;
	public static string PlatformName { get; set; }
	public static string SDKVersion { get; set; }
	public static string SessionId { get; set; }
	public static long UserUniqId { get; set; }
	public static bool useSDKLogin;
}
