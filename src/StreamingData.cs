public class StreamingData
{
	private static StreamingData instance_ = new StreamingData();

	// The shipped ban-word list: names that pose as the game's staff.
	private static readonly string[] BAN_WORDS = new string[] { "admin", "GM", "系统", "管理员", "客服", "官方", "運営" };

	public static StreamingData GetInstance()
	{
		return instance_;
	}

	public string[] GetBanWords()
	{
		return BAN_WORDS;
	}

	// True when text contains a ban word, ignoring case.
	public bool CheckIfHaveBanWord(string text)
	{
		if (text == null)
		{
			return false;
		}
		foreach (string word in BAN_WORDS)
		{
			if (text.IndexOf(word, System.StringComparison.OrdinalIgnoreCase) >= 0)
			{
				return true;
			}
		}
		return false;
	}
}
