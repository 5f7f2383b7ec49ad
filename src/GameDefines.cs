/*
 * Holds the game's settings and constants as statics. The static constructor loads four settings
 * from the config file on first use: login name, password, server id and screen quality.
 * WriteConfigFile writes the same four values as lines in the same order. GetConfigPath gives both
 * sides one path, so the next start reads back what was saved.
 */
using System.IO;

public class GameDefines
{
	public static bool B_NeedCallSDKQuit { get; set; }
	public static string DownloadSkipToUrl { get; set; }
	public const int GAME_ID = 9078;
	// This client's version, sent in the channel and version check.
	public const string GAME_VERSION = "1.0.0.10";
	public const bool IS_SHOW_CHANNEL_LOGOUT = false;
	public const bool IS_SHOW_JIFEN = false;
	public static bool ISForShenHe { get; set; }
	public static bool isMultiPlayerLogin;
	public static bool isServerFull;
	public static string Setting_GameServerID { get; set; } = "1";
	public static string Setting_LoginName { get; set; } = string.Empty;
	public static string Setting_LoginPass { get; set; } = string.Empty;
	public static int Setting_ScreenQuality { get; set; }
	public static bool UpgradCanBeUse { get; set; }
	public const string URL_SITE = "http://localhost/";

	/// <summary>
	/// Runs once, before the first use of any static member and after the field defaults are set. A
	/// missing file, or one with fewer than four lines, keeps the defaults: server "1", empty name
	/// and password, quality 0.
	/// </summary>
	static GameDefines()
	{
		string path = GetConfigPath();
		if (!File.Exists(path))
		{
			return;
		}
		string[] lines = File.ReadAllLines(path);
		if (lines.Length < 4)
		{
			return;
		}
		Setting_LoginName = lines[0];
		Setting_LoginPass = lines[1];
		Setting_GameServerID = lines[2];
		int quality;
		// A fourth line that is not a number, such as "high", leaves quality at 0, since TryParse
		// outputs 0 on failure.
		int.TryParse(lines[3], out quality);
		Setting_ScreenQuality = quality;
	}

	// The settings file, config.txt under env GAME_DATA_DIR (default ./save), read back at the next start.
	public static void WriteConfigFile()
	{
		string path = GetConfigPath();
		// Creates the folder first, as WriteAllLines does not create missing folders.
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		// Line order must match the static constructor's reads: name, password, server id,
		// quality.
		File.WriteAllLines(path, new string[] { Setting_LoginName, Setting_LoginPass, Setting_GameServerID, Setting_ScreenQuality.ToString() });
	}

	private static string GetConfigPath()
	{
		string dir = System.Environment.GetEnvironmentVariable("GAME_DATA_DIR");
		if (string.IsNullOrEmpty(dir))
		{
			dir = Path.Combine(System.Environment.CurrentDirectory, "save");
		}
		return Path.Combine(dir, "config.txt");
	}
}
