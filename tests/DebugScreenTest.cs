using System;
using System.IO;
using bririlin.common.cfg;
using data;
using form;
using game;
using main;
using UnityEngine;
using Xunit;

// The tester's screen (SubForm TYPE_DEBUG): '#' on the game screen opens it only while Config.DEBUG is set.
public class DebugScreenTest : GamePlay, IDisposable
{
	const int LEFT = 0x10000, DOWN = 0x80000, RIGHT = 0x40000, SELECT = 0x100000, BACK = 0x400000, HASH = 2048;
	bool debug_ = Config.DEBUG;
	AppData apdat_;
	Player player_;

	public DebugScreenTest()
	{
		Config.DEBUG = true;
		apdat_ = ap_;
		player_ = apdat_.player_;
	}

	public void Dispose()
	{
		Config.DEBUG = debug_;
	}

	void Frame(int bits)
	{
		Input.SetKeyBits(bits);
		app_.Update();
	}

	void Hold(int bits, int frames)
	{
		for (int i = 0; i < frames; i++)
		{
			Frame(bits);
		}
		Frame(0);
	}

	string Screen()
	{
		return string.Join("\n", apdat_.formMan_.GetGraphics().Drawn());
	}

	int TopType()
	{
		SubForm top = apdat_.formMan_.GetTopForm() as SubForm;
		return top == null ? -1 : top.type_;
	}

	// Opens the screen afresh on the game screen and moves to the row of the menu number.
	void Row(int menuNo)
	{
		for (int i = 0; i < 5 && TopType() != -1; i++)
		{
			Press(BACK);
		}
		Press(HASH);
		Assert.Equal(SubForm.TYPE_DEBUG, TopType());
		object[][] list = (object[][])((SubForm)apdat_.formMan_.GetTopForm()).object_;
		for (int i = 0; ((int[])list[i][1])[0] != menuNo; i++)
		{
			Press(DOWN);
		}
	}

	// The dialog's text, then the dialog closed.
	string Dialog()
	{
		Assert.Equal(1, TopType());
		string text = Screen();
		Press(SELECT);
		return text;
	}

	[Fact]
	public void OpensOnlyInDebugAndBackClosesIt()
	{
		Press(HASH);
		Assert.Equal(SubForm.TYPE_DEBUG, TopType());
		Assert.Contains("お金", Screen());
		Press(BACK);
		Assert.Equal(-1, TopType());

		Config.DEBUG = false;
		Frame(HASH);
		Assert.Equal(1, apdat_.formMan_.GetFormsNum());
		Frame(0);
		// Even pushed by hand the form draws nothing and closes itself.
		apdat_.formMan_.Push(SubForm.CreateDebug());
		app_.Update();
		Assert.DoesNotContain("お金", Screen());
		Press(0);
		Assert.Equal(1, apdat_.formMan_.GetFormsNum());
	}

	[Fact]
	public void ValuePickersStepAndKeepTheirRanges()
	{
		long money = player_.GetMoney();
		Row(0);
		Press(RIGHT);
		Assert.Equal(money + 5000000, player_.GetMoney());
		Assert.Contains(AppData.CommaSeparate(money + 5000000) + "G", Screen());
		Press(LEFT);
		Assert.Equal(money, player_.GetMoney());

		int medal = player_.GetResearchPoint(1);
		Row(2);
		Press(LEFT);
		Assert.Equal(Math.Max(0, medal - 5), player_.GetResearchPoint(1));
		Press(RIGHT);
		Press(RIGHT);
		Assert.Equal(Math.Max(0, medal - 5) + 10, player_.GetResearchPoint(1));

		int pow = player_.GetWorldPow();
		Row(5);
		Press(RIGHT);
		Assert.Equal(pow + 1000, player_.GetWorldPow());

		player_.shipAddSpeed_.Set(0);
		Row(8);
		Press(LEFT);
		Assert.Equal(20, player_.shipAddSpeed_.Get());
		Press(RIGHT);
		Assert.Equal(0, player_.shipAddSpeed_.Get());

		player_.SetStaminaRank(1);
		Row(12);
		Press(LEFT);
		Assert.Equal(1, player_.GetStaminaRank());
		Hold(RIGHT, 220);
		Assert.Equal(200, player_.GetStaminaRank());

		// The farm monster's level (sub-screen 5) stays within 1..999.
		Row(27);
		Press(SELECT);
		Press(LEFT);
		Assert.Contains("← Lv1 ", Screen());
		Hold(RIGHT, 1020);
		Assert.Contains("← Lv999 ", Screen());
	}

	[Fact]
	public void OneShotActionsChangeTheGameAndSayWhatTheyDid()
	{
		Row(3);
		Press(SELECT);
		Assert.Contains("アイテムを全て+99しました", Dialog());
		Assert.Equal(apdat_.itemList_[0].GetMaxNum(), apdat_.itemList_[0].GetNum());

		int equip = apdat_.equipList_[0].GetNum();
		int chip = apdat_.shipInChipModel_[1].GetNum();
		Row(4);
		Press(SELECT);
		Assert.Contains("装備品を全て", Dialog());
		Row(6);
		Press(SELECT);
		Assert.Contains("マップチップを全て", Dialog());
		Assert.Equal(equip + 5, apdat_.equipList_[0].GetNum());
		Assert.Equal(chip + 5, apdat_.shipInChipModel_[1].GetNum());

		Row(9);
		Press(SELECT);
		Assert.Contains("全員の知識が最大になりました", Dialog());
		Human first = (Human)apdat_.humans_[0].ElementAt(0);
		Assert.Equal(20, first.crew_.knowLv_[0].Get());

		Row(19);
		Press(RIGHT);
		Press(SELECT);
		Assert.Contains(apdat_.jobList_[1].name_, Dialog());
		Character ch = (Character)first.crew_;
		Assert.Equal(1, ch.jobID_);
		Assert.Equal(1, ch.lv_.Get());

		// Eggs: rank 2 into the warehouse, then a full warehouse, then no ship.
		Row(18);
		Press(RIGHT);
		Press(SELECT);
		Assert.Contains("2のたまごを倉庫に追加", Dialog());
		while (player_.AddWarehouseEgg(Egg.CreateEgg(0)))
		{
		}
		Press(SELECT);
		Assert.Contains("倉庫に空きがありません", Dialog());
		PlayerShip ship = player_.currentShip_;
		player_.currentShip_ = null;
		Press(SELECT);
		Assert.Contains("船がありません", Dialog());
		player_.currentShip_ = ship;

		// The farm monster takes the first free slot: 0 is taken here.
		player_.farmMonsters_ = new java.util.Vector<object[]>();
		player_.AddFarmMonster(new Monster(apdat_.enemyModelList_[1], 1, 4), 0);
		Row(27);
		Press(SELECT);
		Press(SELECT);
		Assert.Contains("たまご屋に" + apdat_.enemyModelList_[0].name_ + "を追加", Dialog());
		Assert.Equal(1, ((int[])player_.farmMonsters_.ElementAt(1)[0])[1]);

		// The analysed item of element 0 at Lv2: added, or refused at its maximum.
		ItemData item = apdat_.itemList_[apdat_.itemElementList_[0].items_[1]];
		item.Add(-item.GetNum());
		Row(28);
		Press(SELECT);
		Press(RIGHT);
		Press(SELECT);
		Assert.Contains(apdat_.itemElementList_[0].name_ + "Lv2", Dialog());
		Assert.Equal(1, item.GetNum());
		item.Add(item.GetMaxNum());
		Press(SELECT);
		Assert.Contains("倉庫が満杯です", Dialog());

		// The beaten pirate ship is back on the island map, and after a restart too.
		game.map.LandChip pirate = player_.landMap_.mapchips_[6][6];
		pirate.pirate_.destroy_ = 0;
		Row(SubForm.TYPE_QUEST_CLEAR);
		Press(SELECT);
		Assert.Contains("海賊船が復活しました", Dialog());
		Assert.NotNull(pirate.GetEnemyPirate());
		apdat_.SaveGame();
		app_.Start();
		Assert.NotNull(MyFormBase.apdat_.player_.landMap_.mapchips_[6][6].GetEnemyPirate());
	}

	[Fact]
	public void SubScreensEditTheirListsAndTimeAndBackRefreshesTheWeek()
	{
		// Counts wrap within 0..max.
		ItemData item = apdat_.itemList_[0];
		item.Add(item.GetMaxNum());
		Row(25);
		Press(SELECT);
		Press(RIGHT);
		Assert.Equal(0, item.GetNum());
		Press(LEFT);
		Assert.Equal(item.GetMaxNum(), item.GetNum());

		// An event run from sub-screen 16 shows its sea area, and its run count is edited on 10.
		Row(SubForm.TYPE_OPEN_LAND_MAP);
		Press(SELECT);
		Press(DOWN);
		Press(DOWN);
		Press(DOWN);
		Press(SELECT);
		Assert.Equal(1, apdat_.landAreaList_[1].show_);
		Press(SELECT);
		Row(SubForm.TYPE_ADD_SHIP_SIZE);
		Press(SELECT);
		Assert.Contains("ID:181 海域", Screen());
		Press(RIGHT);
		Assert.Contains("← 2 →", Screen());

		// A prize whose treasure is held is listed, and its taken flag toggles.
		Row(SubForm.TYPE_VISIT_CITY_EVENT);
		Press(SELECT);
		Assert.Contains("取得済み褒美はありません", Dialog());
		apdat_.treasureList_[0].isGet_ = 1;
		apdat_.prizeList_[4].prize_ = new int[] { 5, 0 };
		Press(SELECT);
		Assert.Contains("ID:4:", Screen());
		Press(RIGHT);
		Assert.Equal(1, (int)apdat_.prizeList_[2].isGet_);

		// Time moves by 1, 60, 3600 and 86400 seconds.
		long time = player_.GetTime();
		Row(SubForm.TYPE_BUILD_WHARF_BLOCK);
		Press(SELECT);
		Press(RIGHT);
		Press(DOWN);
		Press(RIGHT);
		Press(DOWN);
		Press(RIGHT);
		Press(DOWN);
		Press(RIGHT);
		Press(RIGHT);
		Press(LEFT);
		long moved = player_.GetTime() - time;
		Assert.InRange(moved, 1 + 60 + 3600 + 86400, 1 + 60 + 3600 + 86400 + 2);

		Row(SubForm.TYPE_WHARF_BUILD_END);
		Press(SELECT);
		Press(RIGHT);
		Press(RIGHT);
		Assert.Equal(2, apdat_.medalList_[0].buyCount_);
		Press(LEFT);
		Press(LEFT);
		Press(LEFT);
		Assert.Equal(0, apdat_.medalList_[0].buyCount_);

		// The weekly reset moves by a day; back from a sub-screen takes a passed reset to the next Monday.
		Row(SubForm.TYPE_WHARF_BLOCK_LV_LIMIT);
		player_.netManager_.nextWeekMonday_ = 0;
		Press(SELECT);
		Press(RIGHT);
		Assert.Equal(86400L, player_.netManager_.nextWeekMonday_);
		Press(BACK);
		Assert.True(player_.GetTime() < player_.netManager_.nextWeekMonday_);
		Assert.Equal(1, player_.weeklyBonusList_.Size());
		Assert.Equal(SubForm.TYPE_DEBUG, TopType());
		Assert.Contains("週のﾘｾｯﾄ日", Screen());

		// The plain list editors: wharf blocks (1), chips (2), campaigns (7), sugoroku items (8), events (12).
		int block = apdat_.wharfBlockList_[1].GetNum();
		Row(23);
		Press(SELECT);
		Press(RIGHT);
		Assert.Equal(block + 1, apdat_.wharfBlockList_[1].GetNum());
		Row(SubForm.TYPE_INFORMATION);
		Press(SELECT);
		Press(RIGHT);
		Assert.Equal(5, apdat_.campaignList_[0].GetTotalNum());
		Row(SubForm.TYPE_DECIDE_NEW_FRIEND);
		Press(SELECT);
		Press(RIGHT);
		Assert.Equal(1, apdat_.sugorokuItem_[0].GetNum());
		Row(SubForm.TYPE_MEDAL_SHOP);
		Press(SELECT);
		Press(RIGHT);
		Assert.Equal(1, apdat_.eventList_[107].exeNum_.Get());

		// The crew builder (9) adds a crew member.
		int crew = apdat_.humans_[0].Size();
		Row(SubForm.TYPE_BUILD_INFO);
		Press(SELECT);
		Assert.Contains("ｼﾞｮﾌﾞﾏｽﾀｰ数", Screen());
		for (int i = 0; i < 4; i++)
		{
			Press(DOWN);
		}
		Press(SELECT);
		Assert.Contains("追加しました", Dialog());
		Assert.Equal(crew + 1, apdat_.humans_[0].Size());
	}

	[Fact]
	public void CampaignLogOpensOnlyWithEntries()
	{
		Row(SubForm.TYPE_CITY_SIZE_UP);
		Assert.Contains("0件", Screen());
		Press(SELECT);
		Assert.Equal(SubForm.TYPE_DEBUG, TopType());

		CampaignLog log = new CampaignLog();
		log.time_ = 86400;
		log.timeZone_ = "JST";
		log.log_.Add(new int[] { 0, 3, 4 });
		apdat_.campaignLog_.Add(log);
		Press(SELECT);
		Assert.Equal(SubForm.TYPE_DEBUG_CAMPAIGN_LOG, TopType());
	}

	[Fact]
	public void BanRowWritesTheBanToTheBackendOrSaysWhyNot()
	{
		string url = cfg.MyConfig.BACKEND_URL;
		stubs.backend.BackendServer backend = new stubs.backend.BackendServer(Path.Combine(Environment.GetEnvironmentVariable("GAME_DATA_DIR"), "backend"));
		string live = "http://127.0.0.1:" + FreePort() + "/";
		backend.Start(live);
		try
		{
			// Nothing listens: the write fails and the screen shows the error.
			cfg.MyConfig.BACKEND_URL = "http://127.0.0.1:" + FreePort() + "/";
			apdat_.ban_.Set(0);
			Row(SubForm.TYPE_DEBUG);
			Press(SELECT);
			WaitDialog();
			Press(SELECT);
			Assert.Equal(0, apdat_.ban_.Get());

			// A failed write is remembered by its form, so the retry is on a new one.
			cfg.MyConfig.BACKEND_URL = live;
			system.BririlinService service = system.BririlinService.GetInstance();
			service.ConnectLogin(true, true);
			Row(SubForm.TYPE_DEBUG);
			Press(SELECT);
			Assert.Contains("通信中", Screen());
			for (int i = 0; i < 100 && apdat_.ban_.Get() == 0; i++)
			{
				System.Threading.Thread.Sleep(20);
				Press(0);
			}
			Press(0);
			Assert.Equal(1, apdat_.ban_.Get());
			Assert.Contains("BAN:1", Screen());
			Assert.Contains("ban=1", backend.Handle("data", stubs.backend.BackendServer.Parse("fid=" + service.GetFriendId() + "\nget=ban", '\n')));
		}
		finally
		{
			cfg.MyConfig.BACKEND_URL = url;
			backend.Stop();
		}
	}

	void WaitDialog()
	{
		for (int i = 0; i < 100 && TopType() != 1; i++)
		{
			System.Threading.Thread.Sleep(20);
			Press(0);
		}
		Assert.Equal(1, TopType());
	}

}
