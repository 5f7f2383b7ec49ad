/*
 * Runs the client's GSNetManager against a LoginServer stub that listens on loopback, covering
 * login, refusals, heart beats, reconnects and packet encryption. The server answers on its own
 * threads while Pump calls FixedUpdate on the test thread until a condition holds.
 * HeartBeatInterval advances the Time stub, so timers move only when a test asks. The tests share
 * statics (Globals, GameDefines, ThirdPartyPlatform), so each one resets them, and the assembly
 * attribute runs the tests one at a time.
 */
using System;
using System.Reflection;
using System.Threading;
using Assets.MonkeyScript;
using stubs.server;
using UnityEngine;
using Xunit;

// The game's statics (settings, Globals, Time) are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class NetTest : IDisposable
{
	/// <summary>
	/// A fresh stub server and client manager for each test; xUnit builds a new instance of the
	/// class per test.
	/// </summary>
	private LoginServer server_ = new LoginServer();
	private GSNetManager net_ = new GSNetManager();

	// The server's settings are the tests' own, not the caller's.
	static NetTest()
	{
		// Clearing these variables makes the server use its own defaults, whatever the calling
		// shell sets.
		foreach (string name in new string[] { "GAME_LOGIN_MIN_VERSION", "GAME_LOGIN_HASH_KEY", "GAME_LOGIN_FULL", "GAME_LOGIN_SILENT", "GAME_LOGIN_REJECT_RECONNECT" })
		{
			Environment.SetEnvironmentVariable(name, null);
		}
	}

	public NetTest()
	{
		ThirdPartyPlatform.LoginAdress = "127.0.0.1";
		// Start(0) binds a free port and returns it; the client connects there.
		ThirdPartyPlatform.LoginPort = server_.Start(0);
		ThirdPartyPlatform.useSDKLogin = false;
		GameDefines.DownloadSkipToUrl = null;
		GameDefines.isServerFull = false;
		// Resets the shared Globals, so no state from an earlier test's login or failure carries
		// over.
		Singleton<Globals>.Instance.Is_NextFlagRestart = false;
		Singleton<Globals>.Instance.MGameDataManager = new GameDataManager();
		Singleton<Globals>.Instance.MGSNetManager = net_;
		net_.SetUserMacDerivce("ab12cd34ef56gh78ij90kl");
	}

	public void Dispose()
	{
		server_.Stop();
	}

	[Fact]
	public void LogsInOnThePlainAndTheSdkPath()
	{
		Login();
		ActorData actor = Singleton<Globals>.Instance.MGameDataManager.MActorData;
		Assert.True(actor.PlayerID > 100000);
		// Plain path: the login name is the device id's digits.
		Assert.Equal("Captain 123456789", actor.PresentPlayerName);
		Assert.Equal(1, actor.PresentPlayerLv);
		Assert.Equal(1, actor.PresentPlayerIcon);
		// The actor's session key is the manager's sessionKey bytes as a string, and the same
		// value SrpSessionKey returns.
		Assert.Equal(Cryptography.HashUtilities.ArrayToString(net_.sessionKey), actor.SessionKey);
		Assert.Equal(net_.SrpSessionKey(), actor.SessionKey);

		ThirdPartyPlatform.useSDKLogin = true;
		ThirdPartyPlatform.SessionId = "sdk-session";
		ThirdPartyPlatform.ChannelId = "sdkchannel";
		// A fresh manager, so the second login starts unconnected.
		Singleton<Globals>.Instance.MGSNetManager = net_ = new GSNetManager();
		Login();
		// On the SDK path the name comes from UserUniqId and is stored as the login name.
		Assert.Equal("Captain " + ThirdPartyPlatform.UserUniqId, actor.PresentPlayerName);
		Assert.Equal(ThirdPartyPlatform.UserUniqId.ToString(), GameDefines.Setting_LoginName);
		// Puts the platform statics back for the other tests.
		ThirdPartyPlatform.SessionId = string.Empty;
		ThirdPartyPlatform.ChannelId = "lordalix_in";
	}

	[Fact]
	public void RefusesLowVersionWrongProofAndFullServer()
	{
		server_.minVersion_ = "2.0";
		Request();
		// A minimum version above the client's makes the client store the server's download URL.
		Pump(() => GameDefines.DownloadSkipToUrl != null);
		Assert.Equal(server_.downloadUrl_, GameDefines.DownloadSkipToUrl);

		server_.minVersion_ = "1.0";
		server_.hashKey_ = "a key the client does not have";
		// A saved password that a failed proof must clear.
		GameDefines.Setting_LoginPass = "saved";
		Request();
		Pump(() => GameDefines.Setting_LoginPass.Length == 0);
		Assert.False(net_.IsUserVerify);

		// A new server's default key is the one the client can prove against.
		server_.hashKey_ = new LoginServer().hashKey_;
		server_.full_ = true;
		Request();
		Pump(() => GameDefines.isServerFull);
		Assert.False(net_.IsUserVerify);
	}

	[Fact]
	public void HeartBeatsKeepTheConnectionAndSilenceReconnects()
	{
		Login();
		for (int i = 1; i <= 4; i++)
		{
			HeartBeatInterval();
			// Each answered beat resets the private send counter to 0.
			Pump(() => server_.heartBeats_ == i && SendCount() == 0);
		}
		server_.silent_ = true;
		// With the server silent, HB_SEND_FAIL_LIMIT beats go unanswered; the client then
		// reconnects once and enters again.
		for (int i = 1; i <= GSNetManager.HB_SEND_FAIL_LIMIT; i++)
		{
			HeartBeatInterval();
		}
		Pump(() => server_.heartBeats_ == 6);
		Pump(() => server_.reconnects_ == 1 && net_.HasEnterGS);
		server_.silent_ = false;
		// After reconnecting, a beat is answered normally and the restart flag stays unset.
		HeartBeatInterval();
		Pump(() => server_.heartBeats_ == 7 && SendCount() == 0);
		Assert.False(Singleton<Globals>.Instance.Is_NextFlagRestart);
	}

	[Fact]
	public void FailedReconnectSetsTheRestartFlag()
	{
		Login();
		// A refused reconnect gives up: the restart flag is set and the client is out of the game
		// server.
		server_.rejectReconnect_ = true;
		server_.silent_ = true;
		for (int i = 1; i <= GSNetManager.HB_SEND_FAIL_LIMIT; i++)
		{
			HeartBeatInterval();
		}
		Pump(() => Singleton<Globals>.Instance.Is_NextFlagRestart);
		Assert.False(net_.HasEnterGS);

		Singleton<Globals>.Instance.Is_NextFlagRestart = false;
		server_.Stop();
		server_ = new LoginServer();
		ThirdPartyPlatform.LoginPort = server_.Start(0);
		Singleton<Globals>.Instance.MGSNetManager = net_ = new GSNetManager();
		Login();
		// With the server gone, the one reconnect attempt fails to connect and records this error
		// text.
		server_.Stop();
		Pump(() => Singleton<Globals>.Instance.Is_NextFlagRestart);
		Assert.Equal(ConnectionState.ConnectFailed, net_.m_state);
		Assert.Equal(1, net_.reconnectCount);
		Assert.Equal("[Reconnect:]The connect request is failed.", CYReceiver.RealTimeErrorMsg);
	}

	[Fact]
	public void HeadersArePlainUntilStartCryptThenEncryptedBothWays()
	{
		Login();
		byte[][] login;
		lock (server_)
		{
			login = server_.headers_.ToArray();
		}
		Assert.Equal(6, login.Length);
		for (int i = 0; i < 6; i++)
		{
			// The six login packets are sent in the clear, so their commands read as 1 to 6 in
			// order.
			Assert.Equal(i + 1, NetProtocol.GetCommand(login[i]));
		}
		HeartBeatInterval();
		Pump(() => server_.heartBeats_ == 1 && SendCount() == 0);
		server_.codes_.Add("GIFT");
		// -1 marks that no answer has come yet; 0 is the answer the test waits for.
		MonkeyGameLog.DuihuanmaGet = -1;
		NetSender.Instance.SendDuihuanma("GIFT");
		Pump(() => MonkeyGameLog.DuihuanmaGet == 0);
		lock (server_)
		{
			// After login the heart beat no longer matches a plain packet, and the command of the
			// next header does not read as DUIHUANMA, so the packets are encrypted.
			Assert.NotEqual(NetProtocol.MakePacket(NetProtocol.HEART_BEAT, new byte[0]), server_.headers_[6]);
			Assert.NotEqual(NetProtocol.DUIHUANMA, NetProtocol.GetCommand(server_.headers_[7]));
		}
	}

	private void Request()
	{
		net_.RequestCheckChannelAndVersion(ThirdPartyPlatform.ChannelId, GameDefines.GAME_VERSION, ThirdPartyPlatform.SDKVersion);
	}

	private void Login()
	{
		Request();
		Pump(() => net_.HasEnterGS);
		Assert.True(net_.IsUserVerify);
	}

	// One HB_SEND_INTERVAL of game time: the timer fills, and the next frame sends.
	private void HeartBeatInterval()
	{
		Time.Advance(GSNetManager.HB_SEND_INTERVAL);
		net_.FixedUpdate();
		// A zero step lets the second FixedUpdate send without moving the timer again.
		Time.Advance(0f);
		net_.FixedUpdate();
	}

	private int SendCount()
	{
		// Reads the private hbSendCount by reflection; an unanswered beat leaves it above 0.
		return (int)typeof(GSNetManager).GetField("hbSendCount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(net_);
	}

	// Frames without game time until done, 5 s at most.
	private void Pump(Func<bool> done)
	{
		// Zero game time while pumping keeps the heart beat timers still; 5000 rounds of about 1
		// ms each give the 5 s limit.
		Time.Advance(0f);
		for (int i = 0; i < 5000 && !done(); i++)
		{
			net_.FixedUpdate();
			Thread.Sleep(1);
		}
		Assert.True(done());
	}
}
