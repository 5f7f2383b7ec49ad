/*
 * Opens SubForms directly on a new game and plays them with key bits: the prison and bounty lists,
 * the new and returning crew forms, battles and their results, the medal bank, the net rank up,
 * auto save, the camera move to an event and the site click report. Open pushes a form on the game
 * form and runs one frame; the asserts then read the drawn text, the form stack, the player's
 * numbers and the save file in the test's own folder. Several tests depend on the new game's
 * prison on storey 1 at cell 1,1 holding two prisoners worth 3000 and 4000.
 */
using System.IO;
using form;
using game;
using java.util;
using main;
using UnityEngine;
using Xunit;

// Prisoners and bounties, the new-crew form and its announcements, battles and their results, the medal bank,
// net rank up, auto save, the camera move to an event and the site-click report, through the game's classes.
public class SubFormResultTest : GamePlay
{
	/// <summary>
	/// The key bits shared with the other tests; SOFT1 switches a list's column.
	/// </summary>
	const int UP = 0x20000, RIGHT = 0x40000, DOWN = 0x80000, SEL = 0x100000, SOFT1 = 0x200000;
	Player p_;

	public SubFormResultTest()
	{
		p_ = ap_.player_;
	}

	/// <summary>
	/// All strings drawn this frame, joined by newlines so Contains can search them.
	/// </summary>
	string Drawn() { return string.Join("\n", ap_.formMan_.GetGraphics().Drawn()); }
	/// <summary>
	/// Slot 0's save file in this test's folder exists only once the game has saved.
	/// </summary>
	bool Saved() { return File.Exists(Path.Combine(dir_, "record0_0.dat")); }

	void Open(SubForm form)
	{
		ap_.frmGame_.Push(form);
		// One frame so the pushed form draws before it is checked.
		Press(0);
	}

	SubForm Form(int type) { return new SubForm(type); }

	Character Pirate(int lv, int masterJobs)
	{
		Character c = new Character(ap_.charList_[0], lv);
		// Adds job ids 0 .. masterJobs-1 as mastered jobs.
		for (int i = 0; i < masterJobs; i++) c.masterJob_.AddElement(i);
		return c;
	}

	[Fact]
	public void PrisonListSwitchesColumnSettlesAtBaseAndRecruitsForMoneyAndMedals()
	{
		// The prison's captured list; changes through the form show here directly.
		Vector prison = p_.currentShip_.GetShip().inMap_[1].mapchips_[1][1].captureCrew_;
		Open(Form(SubForm.TYPE_PRIZON_CREW_LIST));
		Assert.Contains("牢屋内の確保者  2/5人", Drawn());
		Assert.Contains("3,000G", Drawn());
		Press(SOFT1);
		Assert.Contains("ｼﾞｮﾌﾞﾏｽﾀｰ", Drawn());
		Press(SOFT1);
		Assert.Contains("職業", Drawn());
		long money = p_.GetMoney();
		// Settles the first prisoner for 3000, leaving one of the two.
		Press(DOWN, SEL, DOWN, SEL);
		Assert.Equal(money + 3000, p_.GetMoney());
		Assert.Equal(1, prison.Size());
		Assert.Contains("牢屋内の確保者  1/5人", Drawn());
		int medals = p_.GetResearchPoint(1);
		Character master = (Character)prison.ElementAt(0);
		Press(DOWN, SEL, SEL);
		// Recruiting the remaining prisoner costs 8000 and 1 medal, closes the list and opens the
		// new-crew form; the stack is the game form plus that form.
		Assert.Equal(money + 3000 - 8000, p_.GetMoney());
		Assert.Equal(medals - 1, p_.GetResearchPoint(1));
		Assert.Equal(0, prison.Size());
		Assert.Equal(SubForm.TYPE_DECIDE_NEW_FRIEND, Top().type_);
		Assert.Equal(2, ap_.formMan_.GetFormsNum());
	}

	// At the base the first row settles every checked prisoner at once; right takes one out of it, and it
	// stays out after the settle.
	[Fact]
	public void PrisonListAtBaseSettlesTheCheckedAtOnce()
	{
		Vector prison = p_.currentShip_.GetShip().inMap_[1].mapchips_[1][1].captureCrew_;
		object kept = prison.ElementAt(0);
		Open(Form(SubForm.TYPE_PRIZON_CREW_LIST));
		// Settle-all totals every checked prisoner: 3000 + 4000 = 7000.
		Assert.Contains("7,000G清算", Drawn());
		long money = p_.GetMoney();
		// Right on the first prisoner unchecks it, so the total falls to 4000.
		Press(DOWN, RIGHT);
		Assert.Contains("4,000G清算", Drawn());
		Press(UP, SEL);
		Assert.Equal(money + 4000, p_.GetMoney());
		Assert.Equal(1, prison.Size());
		Assert.Same(kept, prison.ElementAt(0));
		// With nothing checked left, a further settle shows a message and settles nobody.
		Assert.Contains("チェックされていません", Drawn());
		Press(SEL);
		Assert.Equal(1, prison.Size());
	}

	// The prison list and the bounty list refuse alike: no money runs event 107, no medals open the
	// low-cost dialog, a full crew asks to part with one (yes opens the farewell list).
	// The recruit's confirm saves; after a restart the crew and their rooms, the storeys, the prisons, a crew
	// that left, a battle member, the net record, the crew bonus and the beaten pirate are as saved.
	[Fact]
	public void SaveGameAndItsLoadKeepCrewsPrisonersAndTheNetRecord()
	{
		// A crew member who has left, a battle member and a net record, all to be compared after
		// the restart.
		p_.takeCrews_.Add(Pirate(7, 1));
		((Human)ap_.humans_[0].ElementAt(1)).forceID_ = 0;
		p_.netManager_.netBattleRank_ = 2;
		p_.netManager_.win_ = 3;
		p_.netManager_.lose_ = 1;
		// A road and a prison built in play (the new prison comes first in the row scan) and their bonus to
		// the crew, a room on an added storey, crew 0's room handed to crew 1, the pirate beaten.
		SubForm.AddShipInMap();
		game.map.ShipInMap[] maps = p_.currentShip_.GetShip().inMap_;
		// Model 1 (road) on storey 0, model 4 (prison) on storey 1, whose prisonChips_ then counts
		// 2, and model 2 (room) on the added storey 2.
		maps[0].mapchips_[3][3].Build(maps[0], 1, 0);
		maps[1].mapchips_[0][0].Build(maps[1], 4, 0);
		maps[2].mapchips_[0][0].Build(maps[2], 2, 0);
		p_.UpdateMapInfo();
		p_.AddEffectChipParamUp(maps[1], maps[1].ColParam(true));
		int param = ((Human)ap_.humans_[0].ElementAt(0)).crew_.GetParam(0).Get();
		Human h0 = (Human)ap_.humans_[0].ElementAt(0), h1 = (Human)ap_.humans_[0].ElementAt(1);
		// Frees crew 0's room chip and gives crew 1 a room.
		maps[h0.homeLevel_].mapchips_[h0.homeY_][h0.homeX_].humanHouseID_ = -1;
		h0.homeLevel_ = -1;
		p_.SetMyRoom(h1);
		p_.landMap_.mapchips_[6][6].pirate_.destroy_ = 0;
		Open(Form(SubForm.TYPE_PRIZON_CREW_LIST));
		// Recruits a prisoner; after 60 frames the confirm saves, and the file is read back before
		// the restart.
		Press(DOWN, SEL, SEL);
		Wait(60);
		Press(SEL);
		string file = Path.Combine(dir_, "record0_0.dat"), saved = File.ReadAllText(file);
		// Start reloads the game from the save folder; everything is then read through the new
		// AppData.
		app_.Start();
		AppData ap = MyFormBase.apdat_;
		// The recruit makes a fifth crew member, and one prisoner is left in the original prison.
		Assert.Equal(5, ap.humans_[0].Size());
		Assert.Equal(1, ap.player_.GetPrisonCrewNum());
		Assert.Equal(1, ap.player_.takeCrews_.Size());
		Assert.Equal(2, ap.player_.netManager_.netBattleRank_);
		maps = ap.player_.currentShip_.GetShip().inMap_;
		Assert.Equal(1, maps[0].mapchips_[3][3].modelID_);
		Assert.Equal(2, maps[1].prisonChips_.Size());
		Assert.Equal(1, maps[1].mapchips_[1][1].captureCrew_.Size());
		Assert.Equal(-1, ((Human)ap.humans_[0].ElementAt(0)).homeLevel_);
		Assert.Equal(0, ((Human)ap.humans_[0].ElementAt(1)).homeLevel_);
		Assert.Null(ap.player_.landMap_.mapchips_[6][6].GetEnemyPirate());
		// The parameters are as before, and the same buildings add nothing again.
		Assert.Equal(param, ((Human)ap.humans_[0].ElementAt(0)).crew_.GetParam(0).Get());
		// Applying the bonus again does not raise the parameter, and a second save writes the same
		// text as the first.
		ap.player_.AddEffectChipParamUp(maps[1], maps[1].ColParam(true));
		Assert.Equal(param, ((Human)ap.humans_[0].ElementAt(0)).crew_.GetParam(0).Get());
		ap.SaveGame();
		Assert.Equal(saved, File.ReadAllText(file));
	}

	[Fact]
	public void RecruitIsRefusedWithoutMoneyMedalsOrRoom()
	{
		// The same refusals run on the prison list and the bounty list, which holds its single
		// pirate in ary1_.
		foreach (int type in new int[] { SubForm.TYPE_PRIZON_CREW_LIST, SubForm.TYPE_NET_BATTLE_GET_CREW })
		{
			int crews = ap_.humans_[0].Size();
			SubForm list = Form(type);
			Character pirate = Pirate(30, 1);
			if (type == SubForm.TYPE_PRIZON_CREW_LIST)
			{
				p_.currentShip_.GetShip().inMap_[1].mapchips_[1][1].captureCrew_.RemoveAllElements();
				p_.currentShip_.GetShip().inMap_[1].mapchips_[1][1].captureCrew_.Add(pirate);
			}
			else
			{
				list.ary1_ = new Vector();
				list.ary1_.Add(pirate);
			}
			Open(list);
			// The prison list's first row at the base is the settle-all row.
			if (type == SubForm.TYPE_PRIZON_CREW_LIST) Press(DOWN);
			// Money 5999 is refused for a level 30 pirate with one mastered job.
			p_.AddMoney(0, -p_.GetMoney() + 5999);
			Press(SEL, SEL);
			Assert.Contains("お金が足りません", Drawn());
			Assert.Equal(5999, p_.GetMoney());
			Press(SEL);
			// With money 15999 but no medals the low-cost dialog opens, and money is unchanged.
			p_.AddMoney(0, 10000);
			p_.AddResearchPoint(0, 1, -p_.GetResearchPoint(1));
			Press(SEL, SEL);
			Assert.Equal(SubForm.TYPE_LOW_COST_DIALOG, Top().type_);
			Assert.Equal(15999, p_.GetMoney());
			// The BACK bit closes the dialog back to the list.
			Press(0x400000);
			Assert.Same(list, Top());
			while (p_.IsCrewAddCheck()) p_.AddWharfCrew(Pirate(1, 0));
			Press(SEL, SEL);
			Assert.Contains("これ以上船員を増やせません", Drawn());
			Press(SEL, 0);
			Assert.Equal(SubForm.TYPE_GOOD_BYE, Top().type_);
			Assert.Equal(15999, p_.GetMoney());
			while (1 < ap_.formMan_.GetFormsNum()) ap_.formMan_.Remove(ap_.formMan_.GetTopForm());
			while (crews < ap_.humans_[0].Size()) ap_.humans_[0].RemoveElement(ap_.humans_[0].ElementAt(crews));
			p_.AddResearchPoint(0, 1, 50);
		}
	}

	// A full crew's yes opens the farewell list; a member parted with after a second yes leaves the crew and
	// the battle members (the one behind moves up), the game is saved and the recruit is taken.
	[Fact]
	public void FarewellFromAFullCrewMakesRoomForTheRecruit()
	{
		Human first = (Human)ap_.humans_[0].ElementAt(0), second = (Human)ap_.humans_[0].ElementAt(1);
		// Two battle members, slots 0 and 1.
		first.forceID_ = 0;
		second.forceID_ = 1;
		while (p_.IsCrewAddCheck()) p_.AddWharfCrew(Pirate(1, 0));
		Open(Form(SubForm.TYPE_PRIZON_CREW_LIST));
		Press(DOWN, SEL, SEL, SEL);
		Assert.Equal(SubForm.TYPE_GOOD_BYE, Top().type_);
		// Opening the farewell list does not save; parting with a member does.
		Assert.False(Saved());
		Press(SEL, SEL);
		Assert.Equal(-1, ap_.humans_[0].IndexOf(first));
		// The first member is gone and the second moves from slot 1 to 0.
		Assert.Equal(0, second.forceID_);
		Assert.True(Saved());
		Press(SEL, SEL);
		Assert.Equal(SubForm.TYPE_DECIDE_NEW_FRIEND, Top().type_);
	}

	[Fact]
	public void NetBattleFadesInDrawsItsStateAndAWinOffersBountiesThenRankUpAndResult()
	{
		NetBattleData rival = new NetBattleData();
		rival.name_ = "Rival";
		rival.rank_ = 1;
		// Net battle experience 2; after the win below the rank-up form is stacked.
		p_.netManager_.netBattleExp_ = 2;
		SubForm start = Form(SubForm.TYPE_NET_BATTLE_START);
		start.netBattleData_ = rival;
		Open(start);
		Press(SEL);
		SubForm battle = Top();
		Assert.Equal(SubForm.TYPE_NET_BATTLE, battle.type_);
		Assert.Equal(0, battle.darkFadeStep_);
		// The fade steps 0 to 1 after 6 frames and to 2 after 7 more.
		Wait(6);
		Assert.Equal(1, battle.darkFadeStep_);
		Wait(7);
		Assert.Equal(2, battle.darkFadeStep_);
		string drawn = Drawn();
		Assert.Contains("声援", drawn);
		Assert.Contains("突撃", drawn);
		Assert.Contains("攻撃UP", drawn);
		Assert.Contains("Net海賊ﾗﾝｸ 1", drawn);
		Assert.Equal(4, battle.netBattle_.GetTotalForceNum(0));
		// 100 frames run the battle to the time-out text.
		Wait(100);
		Assert.Contains("時間切れ!!", Drawn());
		Press(SEL);
		Assert.Equal(SubForm.TYPE_NET_BATTLE_GET_CREW, Top().type_);
		// Select stacks four forms: the game form, the rank up at 1, the result at 2 and the
		// bounty list on top.
		Assert.Equal(SubForm.TYPE_NET_BATTLE_RESULT, ((SubForm)ap_.formMan_.GetForm(2)).type_);
		Assert.Equal(SubForm.TYPE_NET_RANK_UP, ((SubForm)ap_.formMan_.GetForm(1)).type_);
		Assert.Equal(1, p_.netManager_.GetTotalWin());
		Assert.Contains("賞金額", Drawn());
		Press(SOFT1);
		Assert.Contains("ｼﾞｮﾌﾞﾏｽﾀｰ", Drawn());
		long money = p_.GetMoney();
		// Takes a bounty for 100; the result is then on top.
		Press(SEL, DOWN, SEL);
		Assert.Equal(money + 100, p_.GetMoney());
		Assert.Equal(SubForm.TYPE_NET_BATTLE_RESULT, Top().type_);
	}

	[Fact]
	public void BattleResultsPayTheBonusSaveAndGoToTheMapOrTheBaseCity()
	{
		// The first entry raises money by 1000 and the second raises medals by 1.
		object[] bonus = { new int[] { 3, 1000, 0 }, new int[] { 0, 1, 1 } };
		long money = p_.GetMoney();
		int medals = p_.GetResearchPoint(1);
		Open(SubForm.CreateFriendBattleResult(true, bonus));
		Assert.Contains("閉じる", Drawn());
		Press(DOWN, SEL);
		Assert.Equal(money + 1000, p_.GetMoney());
		Assert.Equal(medals + 1, p_.GetResearchPoint(1));
		// A won friend battle moves to the island map and stacks the auto save, which saves on the
		// next frame.
		Assert.Equal(SubForm.TYPE_AUTO_SAVE, Top().type_);
		Assert.Same(p_.landMap_, p_.GetCurrentMap());
		Press(0);
		Assert.True(Saved());
		p_.currentShip_.state_ = 0;
		Open(SubForm.CreateNetBattleResult(false, null));
		Assert.Contains("本拠地に戻る", Drawn());
		// The lost net battle's return row opens form 28, sets the ship's state_ to 3 at city 0
		// and pays nothing.
		Press(DOWN, SEL);
		Assert.Equal(28, Top().type_);
		Assert.Equal(3, p_.currentShip_.state_);
		Assert.Same(ap_.cityList_[0], p_.currentShip_.GetCity());
		Assert.Equal(money + 1000, p_.GetMoney());
	}

	[Fact]
	public void NewCrewIsCutToAThirdNamedAndRenamedRefusingBannedWords()
	{
		Character crew = Pirate(30, 0);
		Open(SubForm.CreateDecideNewFriend(crew));
		Wait(45);
		// 45 frames in, the level 30 crew is cut to a third, 10, with its experience at the level
		// 10 threshold.
		Assert.Equal(10, crew.GetLv());
		Assert.Equal(crew.GetLvExp(10).Get(), crew.exp_.Get());
		string name = crew.GetName();
		Assert.False(string.IsNullOrEmpty(name));
		Assert.Contains(name + " Lv10", Drawn());
		Assert.NotEqual(-1, ap_.humans_[0].IndexOf(crew.human_));
		// typedLine_ stands in for typed text; this name is refused with a message and the old
		// name stays.
		panel.MainPanel.typedLine_ = "theGMcrew";
		Press(DOWN, SEL);
		Assert.Contains("不可使用禁用词", Drawn());
		Assert.Equal(name, crew.GetName());
		Press(SEL);
		panel.MainPanel.typedLine_ = "Bob";
		Press(SEL);
		Assert.Equal("Bob", crew.GetName());
		Assert.Contains("改名しました", Drawn());
		Wait(60);
		// After renaming, the crew's detail (type 16) opens and the game has saved.
		Press(SEL, UP, SEL);
		Assert.Equal(16, Top().type_);
		Assert.True(Saved());
	}

	[Fact]
	public void ReturningCrewPaysItsMedalCost()
	{
		Character crew = Pirate(20, 0);
		crew.SetName("Ann");
		p_.takeCrews_.Add(crew);
		int medals = p_.GetResearchPoint(1);
		Open(SubForm.CreateDecideGetOldFriend(crew));
		Wait(45);
		// A returning level 20 crew costs 3 medals, leaves takeCrews_ and keeps its level, unlike
		// a new crew.
		Assert.Contains("メダル 3枚で呼び戻します", Drawn());
		Press(SEL);
		Assert.Equal(medals - 3, p_.GetResearchPoint(1));
		Assert.Equal(-1, p_.takeCrews_.IndexOf(crew));
		Assert.Equal(20, crew.GetLv());
		Assert.Equal(1, ap_.formMan_.GetFormsNum());
	}

	[Fact]
	public void AnnouncementsShowTheirTextAndCloseAfterTheIntroJobMasterInPagesOfThree()
	{
		Character crew = (Character)((Human)ap_.humans_[0].ElementAt(2)).crew_;
		crew.masterJob_.AddElement(1);
		SubForm master = SubForm.CreateAllJobMaster(crew);
		// Creating the form clears the crew's mastered jobs at once.
		Assert.Equal(0, crew.masterJob_.Size());
		Open(master);
		Press(SEL);
		// Select before the intro ends does nothing; the form stays on top.
		Assert.Same(master, Top());
		Wait(60);
		Assert.Contains("全ての職業を極めた!", Drawn());
		Press(SEL);
		Assert.Contains("新しく始まる", Drawn());
		Wait(20);
		Press(SEL);
		Assert.Equal(1, ap_.formMan_.GetFormsNum());
	}

	[Fact]
	public void MedalShopOpensTheBankWhichPaysUpToTheFreeSpaceAndNoneWhenFull()
	{
		// 990 medals in hand and 30 in the bank.
		p_.AddResearchPoint(0, 1, 990 - p_.GetResearchPoint(1));
		p_.medalBank_.Set(30);
		Open(Form(SubForm.TYPE_MEDAL_SHOP));
		Assert.Equal(SubForm.TYPE_MEDAL_BANK, Top().type_);
		Assert.Contains("残り 30枚", Drawn());
		Press(SEL);
		// The bank pays only up to 999: 999 - 990 = 9 taken, leaving 30 - 9 = 21.
		Assert.Equal(999, p_.GetResearchPoint(1));
		Assert.Equal(21, p_.medalBank_.Get());
		Open(Form(SubForm.TYPE_MEDAL_BANK));
		// At 999 it refuses, keeps 21 and returns to the shop.
		Assert.Contains("引落せません", Drawn());
		Press(SEL);
		Assert.Equal(21, p_.medalBank_.Get());
		Assert.Equal(SubForm.TYPE_MEDAL_SHOP, Top().type_);
	}

	[Fact]
	public void NetRankUpRaisesTheRankGivesTenMedalsSavesAndSearchesAnOpponent()
	{
		int medals = p_.GetResearchPoint(1);
		Open(Form(SubForm.TYPE_NET_RANK_UP));
		Press(SEL);
		// Select raises the rank from 0 to 1; after 16 frames the screen announces rank 2, and the
		// next select sets 2 and pays 10 medals.
		Assert.Equal(1, p_.netManager_.netBattleRank_);
		Wait(16);
		Assert.Contains("Net海賊ﾗﾝｸ 2に昇格!", Drawn());
		Press(SEL);
		Assert.Equal(2, p_.netManager_.netBattleRank_);
		Assert.Equal(medals + 10, p_.GetResearchPoint(1));
		Assert.Equal(SubForm.TYPE_NET_BATTLE_DATA, Top().type_);
		// The opponent search is on top with the auto save under it.
		Assert.Equal(SubForm.TYPE_AUTO_SAVE, ((SubForm)ap_.formMan_.GetForm(1)).type_);
	}

	[Fact]
	public void AutoSaveSavesAndAFailureShowsTheDialogAndCloses()
	{
		ap_.AutoSave();
		// The form saves on its first frame and closes.
		Press(0);
		Assert.True(Saved());
		Assert.Equal(1, ap_.formMan_.GetFormsNum());
		File.Delete(Path.Combine(dir_, "record0_0.dat"));
		// A directory at the save file's path makes the next save fail.
		Directory.CreateDirectory(Path.Combine(dir_, "record0_0.dat"));
		ap_.AutoSave();
		Press(0, 0);
		Assert.Equal(1, Top().type_);
		Assert.Contains("セーブに失敗しました", Drawn());
		Assert.Equal(2, ap_.formMan_.GetFormsNum());
	}

	[Fact]
	public void CameraMoveFadesZoomsPansRunsTheEventAndRestoresTheScale()
	{
		game.map.MapBase map = p_.currentShip_.GetShip().inMap_[1];
		int scale = ap_.frmGame_.GetScale();
		// Storey 1 and a scale of 100 for event 124.
		Open(SubForm.CreateCameraMoveToEvent(124, map, 100, 80));
		Wait(22);
		// After 22 frames the map changes and 10 frames later the zoom reaches 100; the event runs
		// between 69 and 71 frames.
		Assert.Same(map, p_.GetCurrentMap());
		Wait(10);
		Assert.Equal(100, ap_.frmGame_.GetScale());
		Wait(37);
		Assert.Equal(0, ap_.eventList_[124].exeNum_.Get());
		Wait(2);
		Assert.Equal(1, ap_.eventList_[124].exeNum_.Get());
		Assert.Contains("通路でつなごう", Drawn());
		Press(SEL);
		Wait(12);
		// Closing the event's message and 12 frames restore the scale.
		Assert.Equal(scale, ap_.frmGame_.GetScale());
		Assert.Equal(1, ap_.formMan_.GetFormsNum());
	}

	[Fact]
	public void PictureBookListsTheMonstersAndBattleMembersOpenTheFreeForceEdit()
	{
		Open(Form(SubForm.TYPE_PICTURE_BOOK));
		Assert.Contains(ap_.enemyModelList_[2].name_, Drawn());
		((Human)ap_.humans_[0].ElementAt(1)).forceID_ = 0;
		Open(Form(17));
		Press(SEL);
		Assert.Equal(SubForm.TYPE_FREE_EDIT_FORCE, Top().type_);
		Assert.Equal(0, Top().mode_);
		Assert.Same(ap_.humans_[0].ElementAt(1), ForceEditData.GetInstance().force_.ElementAt(0));
		Assert.Equal(1, ForceEditData.GetInstance().force_.Size());
	}

	[Fact]
	public void SiteDialogReportsTheClickFirstAsZeroThenAsOne()
	{
		int port = FreePort();
		string backend = Path.Combine(dir_, "backend");
		stubs.backend.BackendServer server = new stubs.backend.BackendServer(backend);
		server.Start("http://127.0.0.1:" + port + "/");
		string url = cfg.MyConfig.BACKEND_URL;
		cfg.MyConfig.BACKEND_URL = "http://127.0.0.1:" + port + "/";
		// The backend stub appends one line per click to siteclick.txt; line i must end in i, so
		// the first click is 0 and the second 1.
		Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID = 77;
		string file = Path.Combine(backend, "siteclick.txt");
		string pre = GameDefines.GAME_ID + " " + ThirdPartyPlatform.ChannelId + " 77 0 ";
		for (int i = 0; i < 2; i++)
		{
			Open(SubForm.MakeNoMymenu("site"));
			Press(SEL);
			Assert.Equal(GameDefines.URL_SITE, bririlin.unity.ui.Canvas.LastUrl);
			// Waits up to 600 × 50 ms for line i to appear.
			for (int t = 0; t < 600 && (!File.Exists(file) || File.ReadAllLines(file).Length <= i); t++) System.Threading.Thread.Sleep(50);
			Assert.Equal(pre + i, File.ReadAllLines(file)[i]);
		}
		server.Stop();
		cfg.MyConfig.BACKEND_URL = url;
	}
}
