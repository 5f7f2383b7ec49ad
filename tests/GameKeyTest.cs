/*
 * Drives GameForm's key handling on a new game from GamePlay, one key bit held for a frame and
 * released for a frame, and checks the forms that open and the changes to the map, money, stock
 * and crew. To walks the cursor to a cell, Open selects there and closes whatever appeared, and
 * Choose enters the build list at a row. After each step the asserts read AppData and the form
 * stack directly. Several tests rely on the new game's layout: 100000 money, crew 0's room at
 * storey 0 cell 1,1, and a prison at storey 1 cell 1,1.
 */
using form;
using game;
using game.map;
using main;
using Xunit;

// GameForm.Key's jobs, played through the start behaviour with key bits on the new game.
public class GameKeyTest : GamePlay
{
	/// <summary>
	/// Directions, select and the two soft keys as input bits; S2 shares its bit with the debug
	/// screen's BACK, so pressing it closes the top form.
	/// </summary>
	const int L = 0x10000, U = 0x20000, R = 0x40000, D = 0x80000, SEL = 0x100000, S1 = 0x200000, S2 = 0x400000;
	/// <summary>
	/// The game form, whose cursor, state_, focus_ and scale the tests read and set.
	/// </summary>
	GameForm game_;

	public GameKeyTest()
	{
		game_ = ap_.frmGame_;
	}
	/// <summary>
	/// -1 means the top form is not a SubForm, so only the game screen is showing.
	/// </summary>
	int TopType() { return Top() == null ? -1 : Top().type_; }

	// Opens the top form with select at cell x,y and answers its type; back closes it.
	int Open(int x, int y)
	{
		To(x, y);
		Press(SEL);
		int type = TopType();
		// Closes only a form that actually opened, so the stack is back to the game screen before
		// the next Open.
		if (type != -1) Press(S2);
		return type;
	}

	// A cursor off the map (another map of the same storey) comes back on the first cell with any move.
	void To(int x, int y)
	{
		// The loop has no frame limit: it ends only when the cursor chip sits at x,y.
		ChipBase c;
		while ((c = game_.GetCursorChip()) == null || c.GetAX() != x || c.GetAY() != y)
		{
			// Fixes x first, then y; for example, from 1,3 to 3,0 it presses R, R, then U three
			// times. A null chip presses R.
			Press(c == null || c.GetAX() < x ? R : c.GetAX() > x ? L : c.GetAY() < y ? D : U);
		}
	}

	// The build list (main menu 建築, or * in a build mode), then its row.
	void Choose(int row)
	{
		// state_ 0 is the plain game screen; any other state is a build mode, where key 1024
		// reopens the list.
		if (game_.state_ == 0) Press(S2, SEL); else Press(1024);
		for (int i = 0; i < row; i++) Press(D);
		Press(SEL);
	}

	/// <summary>
	/// inMap_ is indexed by storey level, so Storey(0) is the ship's first storey.
	/// </summary>
	ShipInMap Storey(int level) { return ap_.player_.currentShip_.GetShip().inMap_[level]; }
	Human Crew(int i) { return (Human)ap_.humans_[0].ElementAt(i); }

	[Fact]
	public void IslandMapOpensBaseSearchAreaCityPirateAndNetBattle()
	{
		// Key bit 1<<1 changes the view; the following asserts read the island map's cells and
		// cities.
		Press(1 << 1);
		LandMap land = ap_.player_.landMap_;
		Press(SEL);
		Assert.Equal(20, TopType());
		Assert.Null(Top().object_);
		Press(S2);
		To(2, 4);
		Press(SEL);
		// mapchips_ is indexed [y][x], so cell 2,4 is mapchips_[4][2].
		Assert.Same(land.mapchips_[4][2], Top().object_);
		Assert.Equal(27, TopType());
		Press(S2);
		To(5, 1);
		Press(SEL);
		Assert.Same(ap_.cityList_[1], Top().object_);
		Press(S2);
		Assert.Equal(SubForm.TYPE_PIRATE_SHIP, Open(5, 5));
		To(3, 5);
		Press(SEL);
		// The net battle point first shows a version check, with the entrance form queued as its
		// nextForm_.
		Assert.Equal(SubForm.TYPE_CHECK_VERSION, TopType());
		Assert.Equal(SubForm.TYPE_NET_BATTLE_ENTRANCE, ((SubForm)Top().nextForm_).type_);
		Assert.True(ap_.eventList_[181].CheckEvent());
	}

	[Fact]
	public void WonPirateBattleClearsThePirateFromTheMap()
	{
		Press(1 << 1);
		To(5, 5);
		Press(SEL, SEL);
		// Gives the battle 120 frames to run before its result is confirmed.
		Wait(120);
		Press(SEL);
		Assert.Null(ap_.player_.landMap_.mapchips_[6][6].GetEnemyPirate());
		Press(SEL, 0);
		// After the win nothing opens at 5,5, so Open returns -1.
		Assert.Equal(-1, Open(5, 5));
	}

	[Fact]
	public void NetBattlePointStaysShutInTheReviewBuild()
	{
		// A static flag; while it is set, the net battle point at 3,5 opens nothing and event 181
		// is not satisfied.
		GameDefines.ISForShenHe = true;
		Press(1 << 1);
		Assert.Equal(-1, Open(3, 5));
		Assert.False(ap_.eventList_[181].CheckEvent());
		GameDefines.ISForShenHe = false;
	}

	[Fact]
	public void CrewFocusOpensDetailDropsOnMoveAndFollowsAcrossStoreys()
	{
		Press(D);
		// Down from the start position focuses crew 0; the first select sets cameraMode_ to 1 and
		// the second opens the detail form (type 16) for that crew.
		Assert.Same(Crew(0), game_.focus_);
		Press(SEL);
		Assert.Equal(1, game_.cameraMode_);
		Press(SEL);
		Assert.Equal(16, TopType());
		Assert.Same(Crew(0), Top().ary1_.ElementAt(0));
		Press(S2, D);
		// Closing the detail and moving again clears the focus and returns the camera to mode 0.
		Assert.Null(game_.focus_);
		Assert.Equal(0, game_.cameraMode_);
		Press(U, SEL);
		// The crew member walks into its room on the upper storey.
		Crew(0).SetMap(Storey(Crew(0).homeLevel_), Crew(0).homeX_, Crew(0).homeY_);
		Press(0);
		// One frame after the crew changes map, the view and cursor follow it onto crew 0's home
		// storey, which these asserts expect to be storey 0.
		Assert.Same(Storey(0), ap_.player_.GetCurrentMap());
		Assert.Same(Storey(0).mapchips_[Crew(0).homeY_][Crew(0).homeX_], game_.GetCursorChip());
	}

	[Fact]
	public void WharfShipAndDeckCellsOpenTheirForms()
	{
		Assert.Equal(SubForm.TYPE_BUILD_WHARF_BLOCK, Open(0, 0));
		// Opening the first wharf area's block form sets its new_ flag to 1.
		Assert.Equal(1, ((WharfArea)ap_.player_.wharfMap_.areas_.ElementAt(0)).new_);
		Assert.Equal(SubForm.TYPE_WHARF_SHOP_SELECT, Open(3, 0));
		Assert.Equal(31, Open(3, 3));
		Assert.Equal(SubForm.TYPE_WHARF_QUEST, Open(5, 5));
		ap_.player_.searchCourse_ = new SearchCourse();
		Press(SEL);
		// With a search course set, select on the quest cell shows the quest-in-progress text
		// instead.
		Assert.Contains("クエスト中", Top().text_);
		// Key bit 1<<3 switches to the ship's first storey, where cell 1,1 is crew 0's room; 1<<4
		// below switches to the storey holding the prison.
		Press(SEL, 1 << 3);
		To(1, 1);
		Press(SEL);
		Assert.Equal(SubForm.TYPE_BUILD_INFO, TopType());
		Assert.Same(Storey(0).mapchips_[1][1], Top().object_);
		Press(S2);
		Assert.Equal(-1, Open(2, 1));
		Press(1 << 4);
		Assert.Equal(SubForm.TYPE_PRIZON_CREW_LIST, Open(1, 1));
		ap_.player_.currentShip_.GoCity(ap_.cityList_[1]);
		Press(1 << 2);
		// Once the ship is at a city, key bit 1<<2 shows the deck, where cell 0,0 opens the map
		// list.
		Assert.Equal(GameForm.MAP_SELECT_W, Open(0, 0));
	}

	[Fact]
	public void SailingFromTheMapListTakesTheWharfCrewsAboardAndHomeBringsTheWharfBack()
	{
		// One long key run that is checked only by its end state: the ship at city 1 with the deck
		// showing.
		Press(S2, D, D, D, SEL);
		Wait(12);
		Press(D, D, D, D, SEL, D, SEL, S2, 1 << 2);
		Assert.Same(ap_.cityList_[1], ap_.player_.currentShip_.GetCity());
		Assert.Same(ap_.player_.currentShip_.GetShip().deck_, ap_.player_.GetCurrentMap());
		To(0, 1);
		Press(SEL, SEL);
		Assert.Equal(16, TopType());
		Press(S2);
		To(0, 0);
		Press(SEL, SEL, S2);
		Assert.Same(ap_.player_.wharfMap_, ap_.player_.GetCurrentMap());
		// Crew 0 is back on the wharf map as well as the view.
		Assert.Same(ap_.player_.wharfMap_, Crew(0).map_);
	}

	[Fact]
	public void SwapMovesABuildingWithItsCrewsRoomFor20GAndIsRefusedWhenMoneyShort()
	{
		// Marks event 124 as already run once; the build test shows that a first build otherwise
		// opens the camera move to that event.
		ap_.eventList_[124].exeNum_.Set(1);
		Human owner = Storey(0).mapchips_[1][1].GetHouseHuman();
		// Row 8 is the swap: the first select picks the building and the second picks the cell it
		// moves to.
		Choose(8);
		To(1, 1);
		Press(SEL);
		To(3, 0);
		Press(SEL);
		Assert.Equal(0, Storey(0).mapchips_[1][1].modelID_);
		Assert.Same(owner, Storey(0).mapchips_[0][3].GetHouseHuman());
		Assert.Equal(3, owner.homeX_);
		// The swap costs 20: 100000 - 20 = 99980.
		Assert.Equal(100000 - 20, ap_.player_.GetMoney());
		// To another storey: each storey's bonus is counted anew, so the crew's parameter stays.
		for (int i = 0; i < 2; i++) ap_.player_.AddEffectChipParamUp(Storey(i), Storey(i).ColParam(true));
		int param = ap_.player_.paramAdd_[0].Get();
		// S1 changes storey in a build mode, so the second cell is on storey 1.
		Press(SEL, S1);
		To(0, 0);
		Press(SEL);
		Assert.Same(owner, Storey(1).mapchips_[0][0].GetHouseHuman());
		Assert.Equal(param, ap_.player_.paramAdd_[0].Get());
		// Sets money to 19, one below the 20 a swap costs.
		ap_.player_.AddMoney(0, 19 - ap_.player_.GetMoney());
		Press(SEL);
		// The refused swap leaves no building picked (replaceModel_ -1) and shows a popup.
		Assert.Equal(-1, game_.replaceModel_);
		Assert.Equal("お金が足りません", ap_.popup_.ElementAt(0));
	}

	[Fact]
	public void HighSpeedKeyTogglesOnlyWithTimeLeft()
	{
		// Outside build mode, key 1024 toggles high speed; with highSpeedTime_ at 0 it cannot be
		// turned on.
		Press(1024);
		Assert.Equal(1, ap_.player_.highSpeedEnable_.Get());
		Press(1024);
		Assert.Equal(0, ap_.player_.highSpeedEnable_.Get());
		ap_.player_.highSpeedTime_.Set(0);
		Press(1024);
		Assert.Equal(0, ap_.player_.highSpeedEnable_.Get());
	}

	[Fact]
	public void BuildPaysTakesStockGivesRoomsAndShowsRoadlessBuilding()
	{
		Choose(1);
		// Row 1 is the placing mode (state 1) on storey 0; crew 1 has no room yet.
		Assert.Equal(1, game_.state_);
		Assert.Same(Storey(0), ap_.player_.GetCurrentMap());
		Assert.Equal(-1, Crew(1).homeLevel_);
		// A scale other than the default, so the test can show that the event's zoom returns to
		// it.
		game_.SetScale(50);
		Press(SEL);
		Assert.Equal(2, Storey(0).mapchips_[0][0].modelID_);
		// Building model 2 costs 100 and gives crew 1 a room on storey 0.
		Assert.Equal(100000 - 100, ap_.player_.GetMoney());
		Assert.Equal(0, Crew(1).homeLevel_);
		Assert.Equal(SubForm.TYPE_CAMERA_MOVE_TO_EVENT, TopType());
		// 80 frames for the camera move to run event 124.
		Wait(80);
		Assert.True(ap_.eventList_[124].CheckEvent());
		Assert.NotEqual(SubForm.TYPE_CAMERA_MOVE_TO_EVENT, TopType());
		// The event's message, where it shows one; then the zoom eases back.
		if (TopType() == 3) Press(SEL);
		Wait(12);
		Assert.Equal(50, game_.GetScale());
		Choose(6);
		To(3, 0);
		Press(SEL);
		Assert.Equal(7, Storey(0).mapchips_[0][3].modelID_);
		// Row 6 places model 7; its stock count ends at 1.
		Assert.Equal(1, ap_.shipInChipModel_[7].GetNum());
	}

	[Fact]
	public void BuildIsRefusedWhenStockIsEmptyOrMoneyShort()
	{
		ap_.eventList_[124].exeNum_.Set(1);
		Choose(4);
		// Row 4 with no stock: R and select try cell 1,0, which stays empty, and a popup shows.
		Press(SEL, R, SEL);
		Assert.Equal(0, Storey(0).mapchips_[0][1].modelID_);
		Assert.Equal("道具屋を持っていません ", ap_.popup_.ElementAt(0));
		Choose(1);
		// Sets money to 50, below the 100 that model 2 cost above, so the build at 4,0 is refused
		// and nothing is taken.
		ap_.player_.AddMoney(0, 50 - ap_.player_.GetMoney());
		To(4, 0);
		Press(SEL);
		Assert.Equal(0, Storey(0).mapchips_[0][4].modelID_);
		Assert.Equal(50, ap_.player_.GetMoney());
		Assert.Equal("お金が足りません", ap_.popup_.ElementAt(0));
	}

	[Fact]
	public void BuildModeKeysToggleRangeChangeStoreyLeaveAndOpenTheList()
	{
		ap_.eventList_[124].exeNum_.Set(1);
		Choose(4);
		// Key 2048 toggles save_.ints[14] each press; the second press leaves 0 and a popup.
		Press(2048);
		Assert.Equal(1, ap_.save_.ints[14]);
		Press(2048);
		Assert.Equal(0, ap_.save_.ints[14]);
		Assert.Contains("立寄りやすい範囲", (string)ap_.popup_.ElementAt(0));
		Assert.Equal(27, ap_.softLabel_[0]);
		Press(S1);
		Assert.Same(Storey(1), ap_.player_.GetCurrentMap());
		Press(S1);
		Assert.Same(Storey(0), ap_.player_.GetCurrentMap());
		Press(S2);
		Assert.Equal(0, game_.state_);
		// Off the ship's storeys the place mode ends.
		Choose(1);
		// Leaving the ship's storeys ends placing on the next frame; key 1024 in a build mode ends
		// it too and opens the list (type 14).
		ap_.player_.SetShipStorey(1);
		Press(0);
		Assert.Equal(0, game_.state_);
		Choose(1);
		Press(1024);
		Assert.Equal(0, game_.state_);
		Assert.Equal(14, TopType());
	}

	[Fact]
	public void RoadRunLaysEveryCellForItsPriceAndIsRefusedWhenMoneyShort()
	{
		Choose(0);
		// Row 0 is the road run, state 5; the first select fixes its start and clears soft label
		// 0.
		Assert.Equal(5, game_.state_);
		Press(SEL);
		Assert.Equal(0, ap_.softLabel_[0]);
		To(3, 0);
		// Cells 0..3 of row 0 make 4 road cells, and the price is 40, so 10 a cell.
		Assert.Equal(40, game_.GetBuildRoadPrice());
		Press(SEL);
		for (int x = 0; x < 4; x++) Assert.Equal(1, Storey(0).mapchips_[0][x].modelID_);
		Assert.Equal(100000 - 40, ap_.player_.GetMoney());
		// 30 is below the 40 the four-cell run 0,3..3,3 would cost, so no cell is laid.
		ap_.player_.AddMoney(0, 30 - ap_.player_.GetMoney());
		To(0, 3);
		Press(SEL);
		To(3, 3);
		Press(SEL);
		Assert.Equal(0, Storey(0).mapchips_[3][0].modelID_);
		Assert.Equal(30, ap_.player_.GetMoney());
		Assert.Equal("お金が足りません", ap_.popup_.ElementAt(0));
	}

	[Fact]
	public void RemoveTakesBuildingsBackWithStockUnlessShopAndEffects()
	{
		ShipInMap map = Storey(0);
		// Buildings placed directly with Build; UpdateMapInfo makes the player's map data count
		// them before the remove mode starts.
		map.mapchips_[0][3].Build(map, 7, 0);
		map.mapchips_[0][4].Build(map, 7, 0);
		map.mapchips_[0][5].Build(map, 5, 0);
		ap_.player_.UpdateMapInfo();
		Choose(7);
		// Row 7 is the remove mode, state 2.
		Assert.Equal(2, game_.state_);
		int effects = ap_.view_.effects_.Count;
		To(1, 1);
		Press(SEL);
		Assert.Null(map.mapchips_[1][1].building_);
		Assert.Equal(-1, Crew(0).homeLevel_);
		// Removing crew 0's room clears the chip's building, leaves crew 0 without a room and adds
		// one view effect.
		Assert.Equal(effects + 1, ap_.view_.effects_.Count);
		To(3, 0);
		Press(SEL);
		Assert.Equal(0, map.mapchips_[0][3].modelID_);
		// Removing a model 7 returns it to stock: the count becomes 3.
		Assert.Equal(3, ap_.shipInChipModel_[7].GetNum());
		To(5, 0);
		Press(SEL);
		Assert.Equal(0, map.mapchips_[0][5].modelID_);
		Assert.Equal(1, ap_.shipInChipModel_[5].GetNum());
	}

	[Fact]
	public void LastWarehousePrisonAndLabAreKeptWithTheirName()
	{
		ShipInMap map = Storey(0);
		// Places a second model 7 at 0,3, so the lab kept below is still refused there.
		map.mapchips_[0][3].Build(map, 7, 0);
		ap_.player_.UpdateMapInfo();
		Choose(7);
		To(1, 2);
		Press(SEL);
		// The refused remove opens a form whose text names the building; select closes it.
		Assert.Equal("倉庫", Top().text_);
		Press(SEL);
		To(3, 0);
		Press(SEL);
		Assert.Equal("解析所", Top().text_);
		Press(SEL, S1);
		To(1, 1);
		Press(SEL);
		Assert.Equal("牢屋", Top().text_);
		// All three refused cells keep their models: the warehouse on storey 0, the lab at 0,3 and
		// the prison on storey 1.
		Assert.Equal(3, map.mapchips_[2][1].modelID_);
		Assert.Equal(7, map.mapchips_[0][3].modelID_);
		Assert.Equal(4, Storey(1).mapchips_[1][1].modelID_);
	}

	[Fact]
	public void RemoveRoadRunClearsOnSecondSelect()
	{
		ShipInMap map = Storey(0);
		// Lays a road cell directly, without going through the road mode.
		map.mapchips_[2][2].modelID_ = 1;
		Choose(7);
		To(2, 1);
		Press(SEL);
		// In remove mode, select on a road cell only fixes a run start at x 2, and the road stays.
		Assert.Equal(2, game_.buildRoadStartX_);
		Assert.Equal(1, map.mapchips_[1][2].modelID_);
		To(2, 2);
		Press(SEL);
		// The second select clears both cells of the run, 2,1 and 2,2, and resets the start to -1.
		Assert.Equal(0, map.mapchips_[1][2].modelID_);
		Assert.Equal(0, map.mapchips_[2][2].modelID_);
		Assert.Equal(-1, game_.buildRoadStartX_);
	}
}
