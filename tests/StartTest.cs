/*
 * Plays typed key lines through the host and checks the form stack printed after each line.
 */
using Xunit;

public class StartTest
{
	static string Forms(string frame)
	{
		// Keeps the text from "forms:" to the end; a frame without it makes Substring throw.
		return frame.Substring(frame.IndexOf("forms:")).Trim();
	}

	[Fact]
	public void GameScreenOpensMainMenuSubMenuAndFormsAndBacksOut()
	{
		string[] frames = HostRun.Play("soft2\nselect\nsoft2\ndown\ndown\nselect\nselect\nwait 30\nsoft2\nsoft2\nsoft2\n");
		// frames[0] is before any line; each later frame follows one line, for example frames[2]
		// after the first select and frames[11] after the last of three soft2 lines.
		Assert.Equal("forms: GameForm", Forms(frames[0]));
		Assert.Contains("ｼｽﾃﾑ", frames[1]);
		Assert.Equal("forms: GameForm SubForm 2", Forms(frames[1]));
		Assert.Equal("forms: GameForm SubForm 2 SubForm 14", Forms(frames[2]));
		Assert.Equal("forms: GameForm SubForm 2", Forms(frames[3]));
		Assert.Equal("forms: GameForm SubForm 2 SubForm 30", Forms(frames[6]));
		Assert.StartsWith("forms: GameForm SubForm 2 SubForm 30 SubForm", Forms(frames[8]));
		Assert.Equal("forms: GameForm", Forms(frames[11]));
	}
}
