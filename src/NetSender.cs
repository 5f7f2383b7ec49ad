/*
 * Builds the request packets for the login and game server. Each Request method starts a fresh
 * in-memory BinaryWriter from Begin and writes its fields in the server's expected order. Send
 * then wraps the bytes with the command id in a Packet and queues it on the GSNetManager in
 * Singleton<Globals>. Nothing goes out at once: the queue is sent on a later update of the net
 * manager.
 */
using System.IO;
using stubs.server;

// Writes each request of the login/game server (body layout: stubs.server.NetProtocol) and queues it on the net manager.
public class NetSender
{
	public static NetSender Instance { get; set; } = new NetSender();

	public void RequestCheckChannelAndVersion(string channel, string version, string sdkVersion)
	{
		BinaryWriter w = Begin();
		// BinaryWriter writes each string as a length prefix followed by its bytes, so the server
		// must read strings the same way.
		w.Write(channel);
		w.Write(version);
		w.Write(sdkVersion);
		Send(NetProtocol.CHECK_CHANNEL_AND_VERSION, w);
	}

	public void RequestEnterGameServer(long playerId, string sessionKey, string[] clientStatus)
	{
		BinaryWriter w = Begin();
		w.Write(playerId);
		w.Write(sessionKey);
		// The count goes before the strings so the reader knows how many follow; {"a","b"} gives 2
		// and then two strings.
		w.Write(clientStatus.Length);
		for (int i = 0; i < clientStatus.Length; i++)
		{
			w.Write(clientStatus[i]);
		}
		Send(NetProtocol.ENTER_GAME_SERVER, w);
	}

	public void RequestHeartBeat()
	{
		// A heart beat has an empty body.
		Send(NetProtocol.HEART_BEAT, Begin());
	}

	public void RequestLoginChallenge(string account, string udid, string accountType)
	{
		BinaryWriter w = Begin();
		w.Write(account);
		w.Write(udid);
		w.Write(accountType);
		Send(NetProtocol.LOGIN_CHALLENGE, w);
	}

	public void RequestLoginConfirmGameServer(long playerId, int serverId, string activationCode)
	{
		BinaryWriter w = Begin();
		w.Write(playerId);
		w.Write(serverId);
		w.Write(activationCode);
		Send(NetProtocol.CONFIRM_SERVER, w);
	}

	public void RequestLoginProof(byte[] a, byte[] m, string sdkVersion, int gameId)
	{
		BinaryWriter w = Begin();
		// w.Write(byte[]) would write no length, so arrays go through NetProtocol.WriteBytes.
		NetProtocol.WriteBytes(w, a);
		NetProtocol.WriteBytes(w, m);
		w.Write(sdkVersion);
		w.Write(gameId);
		Send(NetProtocol.LOGIN_PROOF, w);
	}

	public void RequestReConnectGameServer(long playerId)
	{
		BinaryWriter w = Begin();
		w.Write(playerId);
		Send(NetProtocol.RECONNECT_GAME_SERVER, w);
	}

	public void RequestTh3PlatformVerifySession(string sessionId, string channelId, string sdkVersion, int bindFlag)
	{
		BinaryWriter w = Begin();
		w.Write(sessionId);
		w.Write(channelId);
		w.Write(sdkVersion);
		w.Write(bindFlag);
		Send(NetProtocol.VERIFY_SESSION, w);
	}

	// The redeem code (兑换码).
	public void SendDuihuanma(string code)
	{
		BinaryWriter w = Begin();
		w.Write(code);
		Send(NetProtocol.DUIHUANMA, w);
	}

	private BinaryWriter Begin()
	{
		return new BinaryWriter(new MemoryStream());
	}

	private void Send(int command, BinaryWriter w)
	{
		Packet pak = new Packet();
		pak.m_cmd = command;
		// ToArray copies only the written bytes, not the stream's spare buffer.
		pak.m_body = ((MemoryStream)w.BaseStream).ToArray();
		Singleton<Globals>.Instance.MGSNetManager.SendPacket(pak);
	}
}
