/*
 * Plain holder of two ints, a long and four strings.
 */
namespace sg
{
	public class LS2C_Verify_Session_Res
	{
		public int bindFlag;
		public long cuid;
		public string dPlayerId;
		public string dTypeId;
		public int errorCode;
		public string fPlayerId;
		public string sessionId;
	}
}
