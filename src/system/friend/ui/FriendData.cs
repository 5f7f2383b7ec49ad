namespace system.friend.ui
{
	public class FriendData
	{
		public java.util.Vector CgiGetFriendList() { throw new System.NotImplementedException(); }
		public system.friend.Friend CgiSearchFriend(string p0) { throw new System.NotImplementedException(); }
		public main.SaveData friSave_;
		public bririlin.unity.form.FormBase GetCurrentForm() { throw new System.NotImplementedException(); }
		public static system.friend.ui.FriendData GetInstance() { throw new System.NotImplementedException(); }
	}
}
