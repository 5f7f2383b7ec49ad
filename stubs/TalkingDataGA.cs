// Stand-in for the TalkingData game analytics SDK: records each call, sends nothing.
using System.Collections.Generic;

public class TalkingDataGA
{
	public static List<string> calls_ = new List<string>();

	public static void AndroidMovieAdShow(string adName)
	{
		Record("AndroidMovieAdShow " + adName);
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
