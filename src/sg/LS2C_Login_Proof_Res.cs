/*
 * Public data fields with a nested LoginGameServer class that declares no members.
 */
namespace sg
{
	public class LS2C_Login_Proof_Res
	{
		public long accountID;
		public int errorCode;
		public bool isNeedActivation;
		public byte[] m2;
		public int playerAvatar;
		public int playerDegree;
		public string playerName;
		public class LoginGameServer
		{
		}
	}
}
