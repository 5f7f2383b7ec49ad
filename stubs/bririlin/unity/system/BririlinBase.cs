// Stand-in for the bririlin framework's BririlinBase: the one framework account object (friend id).
namespace bririlin.unity.system
{
	public class BririlinBase
	{
		private static BririlinBase instance_ = new BririlinBase();

		private string friendId_ = string.Empty;

		public static bririlin.unity.system.BririlinBase GetInstance()
		{
			return instance_;
		}

		// Empty until the backend login sets it.
		public string GetFriendId()
		{
			return friendId_;
		}

		public void SetFriendId(string friendId)
		{
			friendId_ = friendId;
		}

		// An access count sent to the maker's analytics; nothing is sent here.
		public void AccessCounter(int kind, string name)
		{
		}
	}
}
