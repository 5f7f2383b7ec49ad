// Stand-in for the TalkingData game analytics SDK: records each call, sends nothing; its movie ad answers from a setting.
using System.Collections.Generic;

public class TalkingDataGA
{
	public static List<string> calls_ = new List<string>();

	// The movie ad's answer as the SDK reports it to the game: 2 watched to the end, 3 failed, 0 none yet.
	// A shown movie answers 2 when env GAME_MOVIE_AD_STATE is Completed, else 3.
	public static int movieAdShow_;

	public static void AndroidMovieAdShow(string adName)
	{
		Record("AndroidMovieAdShow " + adName);
		movieAdShow_ = System.Environment.GetEnvironmentVariable("GAME_MOVIE_AD_STATE") == "Completed" ? 2 : 3;
	}

	public static void DoChannelLogout(string channel)
	{
		Record("DoChannelLogout " + channel);
	}

	public static void DoSDKCallQuit()
	{
		Record("DoSDKCallQuit");
	}

	private static void Record(string call)
	{
		lock (calls_)
		{
			calls_.Add(call);
		}
		UnityEngine.Debug.Log("TalkingDataGA: " + call);
	}
}
