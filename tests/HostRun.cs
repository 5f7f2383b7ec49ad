using System;
using System.IO;

// Plays typed lines through the host as a player would, on a fresh save folder; answers the printed frames.
public static class HostRun
{
	public static string[] Play(string lines)
	{
		string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir);
		StringWriter output = new StringWriter();
		Program.Play(new StringReader(lines), output);
		return output.ToString().Split(new string[] { "----" }, StringSplitOptions.None);
	}
}
