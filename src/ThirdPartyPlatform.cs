public class ThirdPartyPlatform
{
	public static string ChannelId { get; set; } = "lordalix_in";
	public static bool IsInputActivtionCode { get; set; }
	// The stamina movie comes from Tapjoy when env GAME_TAPJOY_MOVIE is 1, else from the movie ad SDK.
	public static bool isUseTapJoyMovie = System.Environment.GetEnvironmentVariable("GAME_TAPJOY_MOVIE") == "1";
	// The login/game server: this machine unless set, port from env GAME_LOGIN_PORT (default 9100).
	public static string LoginAdress { get; set; } = "127.0.0.1";
	public static int LoginPort { get; set; } = ReadLoginPort();
	// The movie ad SDK's answer (see TalkingDataGA.AndroidMovieAdShow).
	public static int MovieADShow { get { return TalkingDataGA.movieAdShow_; } set { TalkingDataGA.movieAdShow_ = value; } }
	public static bool needActivtionCode;
	public static string PlatformName { get; set; } = "lordalix";
	public static string SDKVersion { get; set; } = "1.0";
	public static string SessionId { get; set; } = string.Empty;
	public static long UserUniqId { get; set; }
	public static bool useSDKLogin;

	private static int ReadLoginPort()
	{
		int port;
		if (int.TryParse(System.Environment.GetEnvironmentVariable("GAME_LOGIN_PORT"), out port))
		{
			return port;
		}
		return 9100;
	}
}
