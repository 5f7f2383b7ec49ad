/*
 * Holds a friend id, filled by BririlinService's search and list calls.
 */
namespace system.friend
{
	public class Friend
	{
		public string friendId_;
	}
}
