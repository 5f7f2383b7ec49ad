namespace system.friend.ui
{
	public class FriendData
	{
		private static FriendData instance_ = new FriendData();

		// strs[0]: the player's own pirate-crew name, shown against a net-battle opponent's.
		public main.SaveData friSave_;

		private FriendData()
		{
			friSave_ = new main.SaveData();
			friSave_.strs = new bririlin.unity.secure.XString[] { new bririlin.unity.secure.XString(DefaultName(), "friName") };
		}

		// The name from GAME_PLAYER_NAME, else "名無し".
		private static string DefaultName()
		{
			string name = System.Environment.GetEnvironmentVariable("GAME_PLAYER_NAME");
			return string.IsNullOrEmpty(name) ? "名無し" : name;
		}

		public static FriendData GetInstance()
		{
			return instance_;
		}

		// The friend screen: the player's friend id and crew name.
		public bririlin.unity.form.FormBase GetCurrentForm()
		{
			string id = system.BririlinService.GetInstance().GetFriendId();
			return global::form.SubForm.MakeDialog(bririlin.unity.util.Language.TranslateText("フレンドID", true) + ":" + (id.Length == 0 ? "--" : id) + "\n" + friSave_.strs[0].Get());
		}

		public Friend CgiSearchFriend(string friendId)
		{
			return system.BririlinService.GetInstance().SearchFriend(friendId);
		}

		// Friends, each a Friend.
		public java.util.Vector CgiGetFriendList()
		{
			return system.BririlinService.GetInstance().GetFriendList();
		}
	}
}
