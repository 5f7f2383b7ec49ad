/*
 * Drives the game's own IApplication frame by frame against a stubs.backend.BackendServer on a
 * local port, asserting on the text each screen draws and on the backend's stored values. Start
 * must run first in every test: it sets server_ and app_, points cfg.MyConfig.BACKEND_URL at the
 * server and logs in. Open and Key feed a form or one key press, then Wait pumps frames until no
 * form's network thread is left and returns the drawn text. Data, SetData, MigrationState and
 * AddPlayer call the server's Handle directly to seed or read its state, Down makes later requests
 * fail, and Dispose stops the server and restores the URL.
 */
using System;
using System.IO;
using bririlin.unity.io;
using form;
using form.app;
using Xunit;

// The screens that talk to the backend, run through the game's own classes against a backend stand-in.
public class BackendScreenTest : IDisposable
{
	/// <summary>
	/// Each mask is a single distinct bit handed to UnityEngine.Input.SetKeyBits; the tests press
	/// one at a time.
	/// </summary>
	const int RIGHT = 0x40000, DOWN = 0x80000, SELECT = 0x100000, SOFT2 = 0x400000;

	/// <summary>
	/// Set by Start; Dispose stops it, so it must be non-null by then.
	/// </summary>
	stubs.backend.BackendServer server_;
	IApplication app_;

	/// <summary>
	/// Read once, before any test rewrites the URL through Start or Down, so Dispose can put it
	/// back.
	/// </summary>
	static string defaultUrl_ = cfg.MyConfig.BACKEND_URL;

	public void Dispose()
	{
		server_.Stop();
		cfg.MyConfig.BACKEND_URL = defaultUrl_;
	}


	static string NewDir()
	{
		// The "N" format gives 32 hex digits with no hyphens, so every call names a distinct
		// folder; nothing is created here.
		return Path.Combine(Path.GetTempPath(), "backend-test-" + Guid.NewGuid().ToString("N"));
	}

	// A fresh backend, logged in, and a new game on a fresh save folder.
	void Start()
	{
		string url = "http://127.0.0.1:" + GamePlay.FreePort() + "/";
		server_ = new stubs.backend.BackendServer(NewDir());
		server_.Start(url);
		cfg.MyConfig.BACKEND_URL = url;
		// The game starts before the login, so the login runs in the new app; popping the error
		// text keeps startup errors out of the first screen a test checks.
		StartGame(null);
		system.BririlinService.GetInstance().ConnectLogin(true, true);
		Http.PopErrorText();
	}

	void StartGame(string dir)
	{
		// Null gives a fresh save folder; passing the current one restarts the game on the same
		// save, to check what was persisted.
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", dir != null ? dir : NewDir());
		app_ = new IApplication();
		app_.Start();
	}

	// Nothing listens there.
	static void Down()
	{
		// A fresh port with no server behind it, so every later request fails until the URL is set
		// back or Dispose runs.
		cfg.MyConfig.BACKEND_URL = "http://127.0.0.1:" + GamePlay.FreePort() + "/";
	}

	static main.AppData Ap()
	{
		return MyFormBase.apdat_;
	}

	string Open(SubForm form)
	{
		Ap().frmGame_.Push(form);
		return Wait();
	}

	// A key pressed for one frame, then frames until the network threads are done.
	string Key(int bits)
	{
		// The bits are held for exactly one Update and then cleared, so the form sees a single
		// press, not a held key.
		UnityEngine.Input.SetKeyBits(bits);
		app_.Update();
		UnityEngine.Input.SetKeyBits(0);
		return Wait();
	}

	// Frames until no network thread has run for eight frames.
	string Wait()
	{
		// Idle resets to 0 on any busy frame; if the last thread ends at frame 3, frames 3 to 10
		// are idle and the loop stops after frame 10. At most 500 frames of 5 ms each are run
		// either way.
		for (int i = 0, idle = 0; i < 500 && idle < 8; i++)
		{
			app_.Update();
			idle = Busy() ? 0 : idle + 1;
			System.Threading.Thread.Sleep(5);
		}
		// Joining the drawn strings with newlines lets tests assert substrings of the whole
		// screen.
		return string.Join("\n", Ap().formMan_.GetGraphics().Drawn());
	}

	static bool Busy()
	{
		// Only SubForms are checked; any one with a live th_ counts as busy.
		for (int i = 0; i < Ap().formMan_.GetFormsNum(); i++)
		{
			SubForm f = Ap().formMan_.GetForm(i) as SubForm;
			if (f != null && f.th_ != null)
			{
				return true;
			}
		}
		return false;
	}

	static int Top()
	{
		SubForm f = Ap().formMan_.GetTopForm() as SubForm;
		// -1 means no form is left or the top one is not a SubForm.
		return f == null ? -1 : f.type_;
	}

	string Data(string key)
	{
		// The value asked for is the second field of the first line of the server's answer.
		string ans = server_.Handle("data", stubs.backend.BackendServer.Parse("fid=" + system.BririlinService.GetInstance().GetFriendId() + "\nget=" + key, '\n'));
		return stubs.backend.BackendServer.Parse(ans, '\n')[0][1];
	}

	void SetData(string fid, string lines)
	{
		// Lines of the form set.key=value write values for the given friend id.
		server_.Handle("data", stubs.backend.BackendServer.Parse("fid=" + fid + "\n" + lines, '\n'));
	}

	int MigrationState(string code)
	{
		// The tests expect 1 once a code is issued, 2 after the migration completes, and 3 after
		// the later flow in the cancel test.
		return int.Parse(stubs.backend.BackendServer.Parse(server_.Handle("migration_state", stubs.backend.BackendServer.Parse("code=" + code, '\n')), '\n')[0][1]);
	}

	// Another player of this game with BP bp, in the ranking.
	string AddPlayer(int n, int bp)
	{
		system.BririlinService s = system.BririlinService.GetInstance();
		// A new device id with this game's package and PID, and create=1, registers a new user;
		// the answer's first value is its friend id.
		string ans = server_.Handle("login", stubs.backend.BackendServer.Parse("uid=dev" + n + "\npkg=" + s.GetPackageId() + "\npid=" + bririlin.common.cfg.Config.PID + "\ncreate=1\nname=P" + n, '\n'));
		string fid = stubs.backend.BackendServer.Parse(ans, '\n')[0][1];
		// The ranking and high-score tests read BP back from v8, so bp lands where the game's own
		// sent score goes.
		SetData(fid, "set.d0=1\nset.v8=" + bp + "\nset.v0=2\nset.v1=3");
		return fid;
	}

	[Fact]
	public void VersionCheckPassesWhenCurrentAndOffersQuitWhenNewer()
	{
		Start();
		// At version 1 the check passes straight through to the wrapped form; at 2 it offers the
		// newer version.
		server_.latestVersion_ = 1;
		Open(SubForm.CreateCheckVersion(new SubForm(4)));
		Assert.Equal(4, Top());
		Key(SOFT2);
		server_.latestVersion_ = 2;
		string screen = Open(SubForm.CreateCheckVersion(new SubForm(4)));
		Assert.Contains("最新版があります", screen);
		Assert.Contains("あとで", screen);
		// The default choice carries on to the wrapped form; moving RIGHT first picks the quit
		// branch, which leaves two forms.
		Key(SELECT);
		Assert.Equal(4, Top());
		Key(SOFT2);
		Open(SubForm.CreateCheckVersion(new SubForm(4)));
		Key(RIGHT);
		screen = Key(SELECT);
		Assert.Contains("アプリを終了して", screen);
		Assert.Equal(2, Ap().formMan_.GetFormsNum());
	}

	[Fact]
	public void VersionCheckFailsWithTheErrorTextAndTheReviewBuildAlwaysPasses()
	{
		Start();
		Down();
		SubForm check = SubForm.CreateCheckVersion(new SubForm(4));
		string screen = Open(check);
		Assert.Contains("通信エラー", screen);
		// A failed check leaves form type 1 on top instead of the wrapped form.
		Assert.Equal(1, Top());
		// The flag is static, so it is reset in finally to keep it out of other tests.
		GameDefines.ISForShenHe = true;
		try
		{
			Open(SubForm.CreateCheckVersion(new SubForm(4)));
			Assert.Equal(4, Top());
		}
		finally
		{
			GameDefines.ISForShenHe = false;
		}
	}

	[Fact]
	public void CampaignOpensAfterTheServerTimeAndTheBanIsReadAndWrittenForACheater()
	{
		Start();
		// The server's ban value is read into ban_ when the campaign opens.
		SetData(system.BririlinService.GetInstance().GetFriendId(), "set.ban=1");
		Open(new SubForm(SubForm.TYPE_CAMPAIGN));
		Assert.Equal(SubForm.TYPE_CAMPAIGN, Top());
		Assert.True(Ap().player_.getServerTime_);
		Assert.InRange(Ap().player_.GetTime(), DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 5, DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 5);
		Assert.Equal(1, Ap().ban_.Get());
		SetData(system.BririlinService.GetInstance().GetFriendId(), "set.ban=0");
		// With a cheat counted, reopening writes ban 1 to the server while the local ban_ follows
		// the server's 0; the shared count is reset in finally.
		system.BririlinService.GetInstance().AddCheatCount();
		try
		{
			Key(SOFT2);
			Open(new SubForm(SubForm.TYPE_CAMPAIGN));
			Assert.Equal(0, Ap().ban_.Get());
			Assert.Equal("1", Data("ban"));
		}
		finally
		{
			system.BririlinService.GetInstance().ResetCheatCount();
		}
	}

	[Fact]
	public void CampaignSendsTheOwnCountsAndSumsTheFriendsIntoTheLoggedReport()
	{
		Start();
		UnityEngine.Application.platform = UnityEngine.RuntimePlatform.Android;
		SetData(AddPlayer(1, 900), "set.c0=7");
		// The net battle start makes the opponent a friend.
		Open(new SubForm(SubForm.TYPE_NET_BATTLE_ENTRANCE));
		Key(SELECT);
		Key(SELECT);
		// Own count 5 is sent as c0; the debug log then shows 12 as 5 plus the friend's 7.
		Ap().campaignList_[0].AddNum(5);
		Open(new SubForm(SubForm.TYPE_CAMPAIGN));
		Assert.Equal("5", Data("c0"));
		Key(SOFT2);
		Assert.Contains(TimeZoneInfo.Local.StandardName, Open(new SubForm(SubForm.TYPE_DEBUG_CAMPAIGN_LOG)));
		Assert.Contains("12(5+7)体", Key(SELECT));
	}

	[Fact]
	public void CampaignStaysShutWhenTheServerTimeFails()
	{
		Start();
		Down();
		// The flag starts set so the test can see a failed time fetch clear it, and SELECT on the
		// error closes every form.
		Ap().player_.getServerTime_ = true;
		string screen = Open(new SubForm(SubForm.TYPE_CAMPAIGN));
		Assert.Contains("通信エラー", screen);
		Assert.False(Ap().player_.getServerTime_);
		Key(SELECT);
		Assert.Equal(-1, Top());
	}

	[Fact]
	public void MigrationSendsAndTheNewDeviceReceivesOnlyWithTheSamePackage()
	{
		// The sender registers under the default package, so the receiver under other.game below
		// is refused.
		Environment.SetEnvironmentVariable("GAME_PACKAGE_NAME", null);
		Start();
		string sender = system.BririlinService.GetInstance().GetFriendId();
		SetData(sender, "set.ban=1");
		Ap().player_.AddMoney(0, 4321);
		long money = Ap().player_.GetMoney();
		Open(new SubForm(4));
		Key(SELECT);
		string screen = Key(SELECT);
		// strs[8] holds the issued code and ints[29] the local copy of the server's migration
		// state.
		string code = Ap().sysSave_.strs[8].Get();
		Assert.Contains(code, screen);
		Assert.Equal(1, Ap().sysSave_.ints[29]);
		Assert.Equal(1, MigrationState(code));

		// The package is only overridden while the game starts, and cleared in finally.
		Environment.SetEnvironmentVariable("GAME_PACKAGE_NAME", "other.game");
		try
		{
			StartGame(null);
		}
		finally
		{
			Environment.SetEnvironmentVariable("GAME_PACKAGE_NAME", null);
		}
		Open(new SubForm(SubForm.TYPE_MIGRATION));
		Key(DOWN);
		panel.MainPanel.typedLine_ = code;
		screen = Key(SELECT);
		Assert.Contains("通信に失敗しました", screen);
		Assert.Equal(1, MigrationState(code));

		// The receiver is another device, a user of its own.
		string device = UnityEngine.SystemInfo.deviceUniqueIdentifier;
		// A different device id only during start and login makes the receiver a new user with its
		// own save and a ban of 0.
		UnityEngine.SystemInfo.deviceUniqueIdentifier = "receiver";
		try
		{
			StartGame(null);
			system.BririlinService.GetInstance().ConnectLogin(true, true);
		}
		finally
		{
			UnityEngine.SystemInfo.deviceUniqueIdentifier = device;
		}
		Assert.Equal("0", Data("ban"));
		Assert.NotEqual(money, Ap().player_.GetMoney());
		Open(new SubForm(SubForm.TYPE_MIGRATION));
		Key(DOWN);
		panel.MainPanel.typedLine_ = code;
		screen = Key(SELECT);
		// A completed migration copies the money and the sender's ban, and the server moves the
		// code to state 2.
		Assert.Contains("データ移行が完了しました", screen);
		Assert.Equal(2, MigrationState(code));
		Assert.Equal(money, Ap().player_.GetMoney());
		Assert.Equal("1", Data("ban"));

		// A clean sender leaves the banned receiver banned.
		SetData(sender, "set.ban=0");
		// Started and completed through the server alone: a sender with ban 0 does not clear the
		// receiver's ban.
		string ans = server_.Handle("migration_start", stubs.backend.BackendServer.Parse("fid=" + sender + "\npkg=p\ndata=d", '\n'));
		code = stubs.backend.BackendServer.Parse(ans, '\n')[0][1];
		server_.Handle("migration_complete", stubs.backend.BackendServer.Parse("code=" + code + "\nfid=" + system.BririlinService.GetInstance().GetFriendId(), '\n'));
		Assert.Equal("1", Data("ban"));
	}

	[Fact]
	public void MigrationStateAndCancelSaveTheServersStateAndAFailureShowsTheError()
	{
		Start();
		Open(new SubForm(SubForm.TYPE_MIGRATION));
		Key(SELECT);
		string code = Ap().sysSave_.strs[8].Get();
		Key(SELECT);
		Key(SOFT2);
		// Completed on the server behind the game's back; reopening the screen must fetch 2 and
		// store it.
		server_.Handle("migration_complete", stubs.backend.BackendServer.Parse("code=" + code + "\nfid=" + system.BririlinService.GetInstance().GetFriendId(), '\n'));
		Open(new SubForm(SubForm.TYPE_MIGRATION));
		Assert.Equal(2, Ap().sysSave_.ints[29]);
		// Restarting on the same save folder shows state 2 survived the restart.
		StartGame(Environment.GetEnvironmentVariable("GAME_DATA_DIR"));
		Assert.Equal(2, Ap().sysSave_.ints[29]);
		Open(new SubForm(SubForm.TYPE_MIGRATION));
		Key(SELECT);
		code = Ap().sysSave_.strs[8].Get();
		Key(SELECT);
		Key(SELECT);
		Assert.Equal(3, Ap().sysSave_.ints[29]);
		Assert.Equal(3, MigrationState(code));
		Down();
		// A failed request shows the error and leaves the stored state at 3.
		string screen = Key(SELECT);
		Assert.Contains("通信エラー", screen);
		Assert.Equal(3, Ap().sysSave_.ints[29]);
	}

	[Fact]
	public void BanOffWritesTheValueClearsTheCheatsAndLeavesTheTaskUnpaid()
	{
		Start();
		SetData(system.BririlinService.GetInstance().GetFriendId(), "set.ban=1");
		Ap().ban_.Set(1);
		system.BririlinService.GetInstance().AddCheatCount();
		system.billing.ApplyTask task = new system.billing.ApplyTask();
		string screen = Open(SubForm.CreateBanOff("BANを解除します", "ban", 0, task));
		Assert.Contains("BANを解除します", screen);
		Key(SELECT);
		Assert.Equal("0", Data("ban"));
		Assert.Equal(0, Ap().ban_.Get());
		// ints[25] is set to 1 by a successful ban-off, and the save record is written.
		Assert.Equal(1, Ap().sysSave_.ints[25]);
		Assert.Equal(0, system.BririlinService.GetInstance().GetCheatCount());
		// The billing list is a shared singleton that grows across tests, so each check uses its
		// own task instance.
		Assert.Contains(task, system.billing.MyBilling.GetInstance().notProvisioned_);
		Assert.NotNull(RecordStore.ReadRecord(0, 0));

		Down();
		system.billing.ApplyTask task2 = new system.billing.ApplyTask();
		Open(SubForm.CreateBanOff("BAN", "ban", 1, task2));
		screen = Key(SELECT);
		Assert.Contains("通信エラー", screen);
		// On failure the value 1 is not applied and task2 never reaches billing.
		Assert.Equal(0, Ap().ban_.Get());
		Assert.DoesNotContain(task2, system.billing.MyBilling.GetInstance().notProvisioned_);
	}

	[Fact]
	public void HighScoreAsksOnIPhoneUntilAgreedAndIsSentAtOnceElsewhere()
	{
		Start();
		Ap().player_.AddBririlinPoint(800);
		UnityEngine.Application.platform = UnityEngine.RuntimePlatform.IPhonePlayer;
		try
		{
			Open(new SubForm(SubForm.TYPE_NET_BATTLE_ENTRANCE));
			string screen = Key(SELECT);
			Assert.Contains("ハイスコアを送信します", screen);
			// Declining stores 1 in ints[31] and sends nothing, so d0 stays 0; agreeing later
			// clears it and sends 800 as v8.
			Key(SOFT2);
			Assert.Equal(1, Ap().sysSave_.ints[31]);
			Assert.Equal("0", Data("d0"));
			Key(SOFT2);
			Key(SELECT);
			Key(SELECT);
			Assert.Equal(0, Ap().sysSave_.ints[31]);
			Assert.Equal("800", Data("v8"));
			Assert.Equal(SubForm.TYPE_NET_BATTLE_RANK, Top());
		}
		finally
		{
			UnityEngine.Application.platform = UnityEngine.RuntimePlatform.Android;
		}
		Ap().sysSave_.ints[31] = 1;
		int sent = 0;
		// Off iPhone the agree form calls the callback once at once and leaves ints[31] unchanged.
		Open(SubForm.CreateAgreeToHighScore(delegate { sent++; }));
		Assert.Equal(1, sent);
		Assert.Equal(1, Ap().sysSave_.ints[31]);
	}

	[Fact]
	public void RankingListsTheTopByBPWithDenseRanksAndTheOwnRankAndRefusesChallenges()
	{
		Start();
		AddPlayer(1, 900);
		AddPlayer(2, 900);
		AddPlayer(3, 700);
		Ap().player_.AddBririlinPoint(800);
		Open(new SubForm(SubForm.TYPE_NET_BATTLE_ENTRANCE));
		string screen = Key(SELECT);
		SubForm rank = (SubForm)Ap().formMan_.GetTopForm();
		Assert.Equal(SubForm.TYPE_NET_BATTLE_RANK, rank.type_);
		int[] bp = new int[4], dense = new int[4];
		for (int i = 0; i < 4; i++)
		{
			// Each row is an object[] whose second item is an int[] with BP at index 5 and the
			// dense rank, from 0, at index 6.
			int[] id = (int[])((object[])rank.ary1_.ElementAt(i))[1];
			bp[i] = id[5];
			dense[i] = id[6];
		}
		Assert.Equal(new int[] { 900, 900, 800, 700 }, bp);
		// Ties share a rank and the next rank is one higher: 900, 900, 800, 700 give 0, 0, 1, 2,
		// shown as 2位 for own rank 1.
		Assert.Equal(new int[] { 0, 0, 1, 2 }, dense);
		Assert.Contains("BP 800pt", screen);
		Assert.Contains("2位", screen);

		// Two DOWNs reach the own row, which cannot be challenged; quest, survey and a ship state
		// of 2 each block a challenge too.
		Key(DOWN);
		Key(DOWN);
		Assert.Contains("自分には挑戦できません", Key(SELECT));
		Key(SELECT);
		Ap().player_.searchCourse_ = new game.SearchCourse();
		Assert.Contains("クエスト中は", Key(SELECT));
		Key(SELECT);
		Ap().player_.searchCourse_ = null;
		Ap().player_.surveyCourse_ = new game.SurveyCourse();
		Assert.Contains("測量中は", Key(SELECT));
		Key(SELECT);
		Ap().player_.surveyCourse_ = null;
		Ap().player_.currentShip_.state_ = 2;
		Assert.Contains("対戦中は", Key(SELECT));
	}

	[Fact]
	public void RankingRefusesNoDataAndAFailedFetchAndShowsNoOwnRankWhenUnranked()
	{
		Start();
		Assert.Contains("没有数据", Open(new SubForm(SubForm.TYPE_NET_BATTLE_RANK)));
		Key(SELECT);
		AddPlayer(1, 500);
		string screen = Open(new SubForm(SubForm.TYPE_NET_BATTLE_RANK));
		// With another player ranked but no own entry the screen shows --位 instead of a rank.
		Assert.Contains("--位", screen);
		Key(SOFT2);
		Down();
		Assert.Contains("通信に失敗しました", Open(new SubForm(SubForm.TYPE_NET_BATTLE_RANK)));
	}

	// The movie gives a quarter of the stamina back, sets the movie timer and saves; a failed one only says so.
	void AssertMovie(bool completed, string lastScreen, int medals)
	{
		game.Player p = Ap().player_;
		if (!completed)
		{
			Assert.Contains("通信に失敗しました", lastScreen);
			Assert.Equal(0, p.GetStamina());
			Assert.Equal(0, Ap().sysSave_.lngs[5]);
			return;
		}
		// A quarter of a stamina maximum of 100 would be 25; lngs[5] is set to 14400 and the save
		// record is written.
		Assert.Equal(p.GetStaminaMax() / 4, p.GetStamina());
		Assert.Equal(14400, Ap().sysSave_.lngs[5]);
		Assert.Equal(medals, Ap().GetMedal());
		Assert.NotNull(RecordStore.ReadRecord(0, 0));
	}

	[Fact]
	public void MovieForStaminaOnTheTapjoyPath()
	{
		Start();
		ThirdPartyPlatform.isUseTapJoyMovie = true;
		try
		{
			// Failed runs first so its zero stamina and timer are seen before the completed run
			// sets them.
			foreach (bool completed in new bool[] { false, true })
			{
				system.tapjoy.MyTapjoy.offerState_ = completed ? system.tapjoy.Tapjoy.OfferState.Completed : system.tapjoy.Tapjoy.OfferState.Failed;
				Ap().player_.UseStamina(Ap().player_.GetStaminaMax());
				int medals = Ap().GetMedal();
				Open(new SubForm(SubForm.TYPE_MEDAL_SHOP));
				Assert.Contains("動画を見てスタミナ", Key(SELECT));
				AssertMovie(completed, Key(SELECT), medals);
				Key(SELECT);
			}
		}
		finally
		{
			ThirdPartyPlatform.isUseTapJoyMovie = false;
			// Both statics are put back so later tests see the plain path and a failed offer.
			system.tapjoy.MyTapjoy.offerState_ = system.tapjoy.Tapjoy.OfferState.Failed;
		}
	}

	[Fact]
	public void MovieForStaminaOnTheMovieAdPathWithTheMedalBonus()
	{
		Start();
		ThirdPartyPlatform.isUseTapJoyMovie = false;
		try
		{
			foreach (bool completed in new bool[] { false, true })
			{
				// A null variable leaves the movie ad unfinished; Completed also earns one medal,
				// and MovieADShow must be back at 0 after.
				Environment.SetEnvironmentVariable("GAME_MOVIE_AD_STATE", completed ? "Completed" : null);
				Ap().player_.UseStamina(Ap().player_.GetStaminaMax());
				int medals = Ap().GetMedal();
				Open(new SubForm(SubForm.TYPE_MOVIE_STAMINA));
				string screen = Key(SELECT);
				AssertMovie(completed, screen, medals + 1);
				Assert.Equal(0, ThirdPartyPlatform.MovieADShow);
				Key(SELECT);
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable("GAME_MOVIE_AD_STATE", null);
		}
	}

	[Fact]
	public void NetBattleStartFindsTheOpponentAsANewFriendOnlyWhenNotAlreadyOne()
	{
		Start();
		string rival = AddPlayer(1, 900);
		Open(new SubForm(SubForm.TYPE_NET_BATTLE_ENTRANCE));
		Key(SELECT);
		string screen = Key(SELECT);
		SubForm start = (SubForm)Ap().formMan_.GetTopForm();
		Assert.Equal(SubForm.TYPE_NET_BATTLE_START, start.type_);
		// The first start finds the ranked rival as a new friend and shows its friend id.
		Assert.Equal(rival, start.netBattleWinFriend_.friendId_);
		Assert.Contains("フレンドID:" + rival, screen);
		Key(SOFT2);
		Key(SELECT);
		screen = Key(SELECT);
		start = (SubForm)Ap().formMan_.GetTopForm();
		Assert.Equal(SubForm.TYPE_NET_BATTLE_START, start.type_);
		// The second time the rival is already a friend, so no new friend is set or shown.
		Assert.Null(start.netBattleWinFriend_);
		Assert.DoesNotContain("フレンドID", screen);

		// Unreachable: no new friend, and the battle still starts.
		Key(SOFT2);
		Down();
		start = new SubForm(SubForm.TYPE_NET_BATTLE_START);
		start.netBattleData_ = new game.NetBattleData();
		start.netBattleData_.friendId_ = "10009";
		Open(start);
		// With the backend down no friend is found, yet SELECT still moves on to the battle.
		Assert.Null(start.netBattleWinFriend_);
		Key(SELECT);
		Assert.Equal(SubForm.TYPE_NET_BATTLE, Top());
	}

	[Fact]
	public void NewGameRegistersWithTheBackendAndDropsTheSaveWhenItFails()
	{
		Start();
		system.BririlinService s = system.BririlinService.GetInstance();
		string old = s.GetFriendId(), url = cfg.MyConfig.BACKEND_URL;
		SetData(old, "set.v8=700\nset.ban=1");
		Ap().player_.AddMoney(0, 4321);
		// The save is written first so the failed new game below can fall back on it.
		Ap().SaveGame();
		long money = Ap().player_.GetMoney();
		Open(new SubForm(4));
		Key(DOWN);
		Assert.Contains("データを引き継ぎますか", Key(SELECT));
		Down();
		main.AppData before = Ap();
		string screen = Key(SELECT);
		Assert.Contains("通信エラー", screen);
		// The failure drops the old AppData's save and loads a new AppData from disk, keeping the
		// money and the old friend id.
		Assert.Null(before.save_);
		Assert.NotSame(before, Ap());
		Assert.Equal(money, Ap().player_.GetMoney());
		Assert.Equal(old, s.GetFriendId());

		Key(SELECT);
		cfg.MyConfig.BACKEND_URL = url;
		Open(new SubForm(4));
		Key(DOWN);
		Key(SELECT);
		Key(SELECT);
		Assert.Equal(-1, Top());
		// A successful new game registers a new friend id that takes over the old v8 and ban,
		// while the money starts over.
		Assert.NotEqual(old, s.GetFriendId());
		Assert.Equal("700", Data("v8"));
		Assert.Equal("1", Data("ban"));
		Assert.NotEqual(money, Ap().player_.GetMoney());
	}
}
