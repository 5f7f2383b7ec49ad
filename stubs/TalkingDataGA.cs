public class TalkingDataGA
{
	public static void AndroidMovieAdShow(string p0) { throw new System.NotImplementedException(); }
	public static void DoChannelLogout(string p0) { throw new System.NotImplementedException(); }
	public static void DoSDKCallQuit() { throw new System.NotImplementedException(); }
}
