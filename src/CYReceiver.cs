/*
 * Turns each raw reply packet into its reply object and passes it on to the matching GSNetManager
 * handler. The body is read front to back: first the error code, then the fields of that command
 * in wire order. The filled object goes into pak.m_object before the handler runs. An accepted
 * login proof leads straight on to RequestEnterLoginServer. A successful enter or reconnect calls
 * StartCrypt.
 */
using System.IO;
using Assets.MonkeyScript;
using sg;
using stubs.server;
using UnityEngine;

// Reads each reply of the login/game server and hands it to its handler in GSNetManager.
public class CYReceiver
{
	public static bool IsKickOutByServer { get; set; }
	public static string RealTimeErrorMsg { get; set; }

	public static void Receive(Packet pak)
	{
		GSNetManager net = Singleton<Globals>.Instance.MGSNetManager;
		BinaryReader r = new BinaryReader(new MemoryStream(pak.m_body));
		// Every reply body starts with an int32 error code, read before the command is looked at.
		// A body shorter than four bytes throws here, and NetManager logs that.
		int errorCode = r.ReadInt32();
		// Fields after the error code are read in the exact order the server wrote them, so a
		// change in the server's layout must be copied here. Commands not listed are dropped once
		// the error code is read.
		switch (pak.m_cmd)
		{
			case NetProtocol.CHECK_CHANNEL_AND_VERSION:
				LS2C_Channel_And_Version_Res version = new LS2C_Channel_And_Version_Res();
				version.errorCode = errorCode;
				version.isEnforceUpgrade = r.ReadBoolean();
				version.versionDownload = r.ReadString();
				pak.m_object = version;
				net.ReceiveCheckChannelAndVersion(pak);
				break;
			case NetProtocol.VERIFY_SESSION:
				LS2C_Verify_Session_Res session = new LS2C_Verify_Session_Res();
				session.errorCode = errorCode;
				session.bindFlag = r.ReadInt32();
				session.cuid = r.ReadInt64();
				session.sessionId = r.ReadString();
				session.dPlayerId = r.ReadString();
				session.dTypeId = r.ReadString();
				session.fPlayerId = r.ReadString();
				pak.m_object = session;
				net.ReceiveTh3PlatformVerifySession(pak);
				break;
			case NetProtocol.LOGIN_CHALLENGE:
				LS2C_Login_Challenge_Res challenge = new LS2C_Login_Challenge_Res();
				challenge.errorCode = errorCode;
				challenge.b = NetProtocol.ReadBytes(r);
				challenge.salt = NetProtocol.ReadBytes(r);
				pak.m_object = challenge;
				net.ReceiveLoginChallenge(pak);
				break;
			case NetProtocol.LOGIN_PROOF:
				LS2C_Login_Proof_Res proof = new LS2C_Login_Proof_Res();
				proof.errorCode = errorCode;
				proof.accountID = r.ReadInt64();
				proof.isNeedActivation = r.ReadBoolean();
				proof.m2 = NetProtocol.ReadBytes(r);
				proof.playerAvatar = r.ReadInt32();
				proof.playerDegree = r.ReadInt32();
				proof.playerName = r.ReadString();
				pak.m_object = proof;
				net.ReceiveLoginProof(pak);
				// The server-select screen is not in this code: the accepted login confirms the server of the settings.
				if (net.IsUserVerify)
				{
					net.RequestEnterLoginServer();
				}
				break;
			case NetProtocol.CONFIRM_SERVER:
				LS2C_Confirm_Server_Res confirm = new LS2C_Confirm_Server_Res();
				confirm.errorCode = errorCode;
				pak.m_object = confirm;
				net.ReceiveLoginConfirmGameServer(pak);
				break;
			case NetProtocol.ENTER_GAME_SERVER:
				// Only a success calls StartCrypt. A failure is only logged and changes nothing
				// else.
				if (errorCode == (int)NetCmd.LS2C_ResultCode.SUCCESS)
				{
					net.StartCrypt();
				}
				else
				{
					Debug.Log("[CYReceiver]: " + errorCode + " In EnterGameServer");
				}
				break;
			case NetProtocol.RECONNECT_GAME_SERVER:
				if (errorCode == (int)NetCmd.LS2C_ResultCode.SUCCESS)
				{
					net.StartCrypt();
				}
				else
				{
					// A refused reconnect sets the restart flag and keeps the message in
					// RealTimeErrorMsg for other code to read.
					Singleton<Globals>.Instance.Is_NextFlagRestart = true;
					RealTimeErrorMsg = "[Reconnect:]The game server refused the reconnect.";
					Debug.Log(RealTimeErrorMsg);
				}
				break;
			case NetProtocol.HEART_BEAT:
				// The heart-beat reply's body past the error code is not read.
				net.ReceiveHeartBeat();
				break;
			case NetProtocol.DUIHUANMA:
				// The redeem panel may open again.
				MonkeyGameLog.DuihuanmaGet = 0;
				Debug.Log("[CYReceiver]: redeem code result " + errorCode);
				break;
		}
	}
}
