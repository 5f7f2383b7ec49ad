namespace form
{
	public partial class SubForm
	{
			public static form.SubForm CreateBuildInfo(game.map.ShipInChip p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreateBuildWharfBlock(game.map.WharfArea p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreateCityInfo(game.City p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreateFriendParamPursuit(game.Human p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreateLandSearchArea(game.map.LandChip p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreateNetBattleEntrance(game.map.LandChip p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreatePirateShip(game.map.LandChip p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreateWharfQuest(game.map.WharfArea p0) { throw new System.NotImplementedException(); }
			public static form.SubForm CreateWharfShopSelect(game.map.WharfArea p0) { throw new System.NotImplementedException(); }
			public void Finish() { throw new System.NotImplementedException(); }
			public void Update() { throw new System.NotImplementedException(); }
			public bool IsMenu() { throw new System.NotImplementedException(); }
			public bool Pop() { throw new System.NotImplementedException(); }
			public form.SubForm CreateChatView() { throw new System.NotImplementedException(); }
			public form.SubForm CreateFriendGoodBye() { throw new System.NotImplementedException(); }
			public form.SubForm CreateFriendList() { throw new System.NotImplementedException(); }
			public form.SubForm CreateFriendParamDetail(int p0, java.util.Vector p1, int p2) { throw new System.NotImplementedException(); }
			public form.SubForm CreateItemList(int p0) { throw new System.NotImplementedException(); }
			public form.SubForm CreateShowPrizeTermList() { throw new System.NotImplementedException(); }
			public form.SubForm CreateTapjoy() { throw new System.NotImplementedException(); }
			public int[] DrawWindow(bririlin.unity.ui.Graphics p0, int p1, int p2, string p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
			public void DrawAddShipSize(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawAllSignal(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawBarSelectNewCrew(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawBattleOption(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawBuild(bririlin.unity.ui.Graphics p0, bool p1) { throw new System.NotImplementedException(); }
			public void DrawBuildInfo(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawBuildWharfBlock(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawCampaign(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawCampaignFriend(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawCheerCmdChange(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawCheerCmdLvUp(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawCityInfo(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawCitySizeUp(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawConfig(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawDecideNewFriend(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawDepartureEvent(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawEditForce(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawEditQuestForce(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawEggHatchingEvent(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawEggInItem(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawEggInItemList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawEggList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawFinalEvo(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawFinalEvoExe(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawFinalEvoList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawFreeEditForce(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawFriendList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawGetEvent(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawGetOldCrew(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawGetServerTime(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawGetTapJoy(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawGoodBye(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawHideAreaOpen(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawInfo(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawInstallBonus(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawItemList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawJobChange(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawJobMaster(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawLandSearchArea(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawLogPage(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawLoginBonus(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawLose(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawLottery(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawLowCostDialog(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMail(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMainMenu(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMainSubMenu(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMedalHistory(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMedalHistory2(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMedalShop(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMenu(bririlin.unity.ui.Graphics p0, int p1) { throw new System.NotImplementedException(); }
			public void DrawMonsterLottery(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawMoveCamera(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNetBattleBonus(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNetBattleData(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNetBattleEntrance(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNetBattleItemList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNetBattleStart(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNewGame(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNewGameThread(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawNews(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawOpenLandArea(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawOpenLandMap(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawOpenQuest(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawPictureBook(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawPictureBookDetail(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawPirateShip(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawPrizeTermList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawQuestBattle(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawQuestBattleList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawQuestClear(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawRankUp(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawRestore(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawRoyalFamily(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSail(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSelectCannon(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSetSkill(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawShipGetEvent(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSofukoShop(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawStartGame(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSugoroku(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSugorokuItem(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSugorokuStageSelect(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawSurveyClear(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawTalk(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawTeamGetExp(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawTreasureList(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawTreasureLvUpDialog(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawTreasurePrize(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawUpdateInfo(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawUseDrugItem(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawVisitCityEvent(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWeb(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfBlockLvLimit(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfBuildEnd(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfDestSelect(bririlin.unity.ui.Graphics p0, bool p1) { throw new System.NotImplementedException(); }
			public void DrawWharfQuest(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfShopBar(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfShopEgg(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfShopItem(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfShopSelect(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfSmith(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void DrawWharfSmith2(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void F_DrawZhouBian(bririlin.unity.ui.Graphics p0) { throw new System.NotImplementedException(); }
			public void SetSoftLabel(int p0, int p1) { throw new System.NotImplementedException(); }
			public void SlipScrollControl(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
			public bool dialogKiyaku_;
			public bool forceDraw_;
			public bool untilActiveHide_;
			public bririlin.unity.form.FormManager formMan_;
			public bririlin.unity.io.ResourceManager resEvent_;
			public const int TYPE_ADD_SHIP_SIZE = 9008;
			public const int TYPE_AGREE_TO_HIGH_SCORE = 9069;
			public const int TYPE_ALL_SIGNAL = 9112;
			public const int TYPE_AUTO_SAVE = 9042;
			public const int TYPE_BAN_OFF = 9068;
			public const int TYPE_BUILD_INFO = 9006;
			public const int TYPE_BUILD_WHARF_BLOCK = 9009;
			public const int TYPE_CAMERA_MOVE_TO_EVENT = 9052;
			public const int TYPE_CAMPAIGN = 9047;
			public const int TYPE_CAMPAIGN_FRIEND = 9120;
			public const int TYPE_CHEER_CMD_CHANGE = 9123;
			public const int TYPE_CITY_SIZE_UP = 9014;
			public const int TYPE_DEBUG = 9019;
			public const int TYPE_EDIT_QUEST_FORCE = 9114;
			public const int TYPE_EGG_HATCHIN_EVENT = 9029;
			public const int TYPE_EGG_IN_ITEM = 9028;
			public const int TYPE_EGG_IN_ITEM_LIST = 9049;
			public const int TYPE_EGG_LIST = 9107;
			public const int TYPE_FINAL_EVO_EXE = 9056;
			public const int TYPE_FINAL_EVO_LIST = 9057;
			public const int TYPE_FREE_EDIT_FORCE = 9054;
			public const int TYPE_GET_TAP_JOY = 9065;
			public const int TYPE_GOOD_BYE = 9017;
			public const int TYPE_INFO = 9102;
			public const int TYPE_INFORMATION = 9003;
			public const int TYPE_INSTALL_BONUS = 9109;
			public const int TYPE_JOB_CHANGE = 9018;
			public const int TYPE_JOB_MASTER = 9033;
			public const int TYPE_LOG_PAGE = 9108;
			public const int TYPE_LOSE = 9007;
			public const int TYPE_LOW_COST_DIALOG = 9020;
			public const int TYPE_MEDAL_BANK = 9116;
			public const int TYPE_MEDAL_HISTORY = 9046;
			public const int TYPE_MIGRATION = 9128;
			public const int TYPE_MIGRATION_STATE = 9067;
			public const int TYPE_MONSTER_LOTTERY = 9125;
			public const int TYPE_MOVE_CAMERA = 9103;
			public const int TYPE_NET_BATTLE = 9115;
			public const int TYPE_NET_BATTLE_BONUS = 9121;
			public const int TYPE_NET_BATTLE_ENTRANCE = 9113;
			public const int TYPE_NET_BATTLE_GET_CREW = 9051;
			public const int TYPE_NET_BATTLE_ITEM_LIST = 9055;
			public const int TYPE_NET_BATTLE_RANK = 9053;
			public const int TYPE_NEW_GAME_THREAD = 9127;
			public const int TYPE_OPEN_LAND_AREA = 9016;
			public const int TYPE_OPEN_LAND_MAP = 9012;
			public const int TYPE_OPEN_MAIL = 9031;
			public const int TYPE_PICTURE_BOOK_DETAIL = 9117;
			public const int TYPE_PRIZON_CREW_LIST = 9005;
			public const int TYPE_QUEST_BATTLE = 9122;
			public const int TYPE_QUEST_BATTLE_LIST = 9059;
			public const int TYPE_RANK_UP = 9015;
			public const int TYPE_RESTORE = 9126;
			public const int TYPE_SELECT_CANNON = 9111;
			public const int TYPE_SOFUKO_SHOP = 9035;
			public const int TYPE_START_GAME = 9013;
			public const int TYPE_SUGOROKU = 9104;
			public const int TYPE_SUGOROKU_ITEM = 9105;
			public const int TYPE_SUGOROKU_STAGE_SELECT = 9118;
			public const int TYPE_SURVEY_CLEAR = 9110;
			public const int TYPE_TEAM_GET_EXP = 9032;
			public const int TYPE_TREASURE_LV_UP_DIALOG = 9004;
			public const int TYPE_UPDATE_INFO = 9124;
			public const int TYPE_WEB = 9119;
			public const int TYPE_WHARF_BLOCK_LV_LIMIT = 9011;
			public const int TYPE_WHARF_SHOP_EGG = 9106;
			public const int TYPE_WHARF_SHOP_SELECT = 9010;
			public form.MyFormBase parent_;
			public form.SubForm dialog_;
			public int result_;
			public int saveState_;
			public int type_;
			public int x_;
			public int y_;
			public string[] selectButtons_;
			public float GetSideViewRatio() { throw new System.NotImplementedException(); }
			public string LF(string p0) { throw new System.NotImplementedException(); }
			public void AddTouchShortcut(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
			public void AddTouchSlipClick(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, bool p6) { throw new System.NotImplementedException(); }
			public void AddTouchSlipScroll(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
			public void DrawCommand(bririlin.unity.ui.Graphics p0, string p1, int p2, int p3, int p4, bool p5, bool p6, int[] p7) { throw new System.NotImplementedException(); }
			public void DrawEquipBox(bririlin.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
			public void DrawJobExSkillBox(bririlin.unity.ui.Graphics p0, game.Character p1, int p2, int p3) { throw new System.NotImplementedException(); }
			public void DrawLRArrow(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, bool p4) { throw new System.NotImplementedException(); }
			public void DrawParamBox(bririlin.unity.ui.Graphics p0, game.Human p1, int p2, int p3, int[] p4, int p5) { throw new System.NotImplementedException(); }
			public void DrawScroll(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
			public void DrawSkillBox(bririlin.unity.ui.Graphics p0, int p1, int p2) { throw new System.NotImplementedException(); }
			public void DrawSlipScroll(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
			public void DrawSubCommand(bririlin.unity.ui.Graphics p0, java.util.Vector p1, int p2, int p3, java.util.Vector p4, int p5, bool p6) { throw new System.NotImplementedException(); }
			public void DrawSubCommandCheckBox(bririlin.unity.ui.Graphics p0, string p1, game.Human p2, int p3, int p4) { throw new System.NotImplementedException(); }
			public void DrawUseItemNumBox(bririlin.unity.ui.Graphics p0, int p1, int p2, data.ItemData p3) { throw new System.NotImplementedException(); }
			public void DrawWindow(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, string p5, int p6, int p7, bool p8, bool p9, bool p10) { throw new System.NotImplementedException(); }
			public void DrawWindowSubFrame(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
			public void FillCommandArea(bririlin.unity.ui.Graphics p0, bool p1, int p2, int p3, int p4, int p5, bool p6, int[] p7) { throw new System.NotImplementedException(); }
			public void SelectBox(bririlin.unity.ui.Graphics p0, string p1, int p2, string p3) { throw new System.NotImplementedException(); }
			public const int LIST_WINDOW_H = 9071;
			public int _t;
			public int focus_;
			public int humanCharaIndex_;
			public int pagesNum_;
			public int select2_;
			public int selectX_;
			public int tab_;
			public int[] list1_;
			public int[] list2_;
			public java.util.Vector ary2_;
			public object object_;
			public form.SubForm CreateFriendParamNewCrew(java.util.Vector p0) { throw new System.NotImplementedException(); }
			public void DrawWindow(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, string p5) { throw new System.NotImplementedException(); }
			public void FillCommandArea(bririlin.unity.ui.Graphics p0, bool p1, int p2, int p3, int p4, int p5, int[] p6) { throw new System.NotImplementedException(); }
			public void SetEvent(int p0) { throw new System.NotImplementedException(); }
			public void DrawConnect(bririlin.unity.ui.Graphics p0, string p1, int p2) { throw new System.NotImplementedException(); }
			public void DrawDebugEggShopBox(bririlin.unity.ui.Graphics p0, data.EnemyModel p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
			public void DrawTreasureBox(bririlin.unity.ui.Graphics p0, data.Treasure p1, int p2, int p3) { throw new System.NotImplementedException(); }
			public form.app.IApplication app_;
			public java.util.Vector ary3_;
			public form.SubForm CreateAppliEnd() { throw new System.NotImplementedException(); }
			public form.SubForm CreateChallengeBattle(game.NetBattleData p0) { throw new System.NotImplementedException(); }
			public form.SubForm CreateRankingBattle(string p0) { throw new System.NotImplementedException(); }
			public void AddTouchSlipClick(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
			public void DrawCharBox(bririlin.unity.ui.Graphics p0, game.Crew p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
			public void FadeEffect(bririlin.unity.ui.Graphics p0, bool p1, int p2) { throw new System.NotImplementedException(); }
			public bririlin.unity.form.FormBase nextForm_;
			public const int CRT_WIDTH = 9072;
			public game.NetBattleData netBattleData_;
			public game.map.MapBase map_;
			public int endX_;
			public int endY_;
			public int fadeFrame_;
			public int orgScale_;
			public int scaleFrame_;
			public int selectY_;
			public int threadState_;
			public java.lang.JThread th_;
			public string networkErr_;
			public form.SubForm CretateGetEvent(int[] p0, bool p1, int p2) { throw new System.NotImplementedException(); }
			public int ScrollControl(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
			public void DrawParamBox(bririlin.unity.ui.Graphics p0, game.Crew p1, int p2, int p3, int[] p4, int p5, bool p6) { throw new System.NotImplementedException(); }
			public void NetBattleThreadProcess() { throw new System.NotImplementedException(); }
			public void ReloadFriendData(bool p0) { throw new System.NotImplementedException(); }
			public void ScrollControl(int p0, int p1) { throw new System.NotImplementedException(); }
			public void ScrollUpdate(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
			public void ThreadStart(int p0, bririlin.unity.secure.XString p1) { throw new System.NotImplementedException(); }
			public bool networkInfo_;
			public bool takeData_;
			public const int WNDRET_BOX_BOTTOM = 9073;
			public const int WNDRET_BOX_LEFT = 9074;
			public const int WNDRET_BOX_RIGHT = 9075;
			public const int WNDRET_BOX_TOP = 9077;
			public const int WNDRET_BOX_WIDTH = 9076;
			public int serverTime_;
			public int thMode_;
			public int weeklyBonusFocus_;
			public object thResult_;
			public string text2_;
			public string thArguments_;
			public system.SentHighScore sentHighScore_;
			public system.billing.ApplyTask task_;
			public system.friend.Friend netBattleWinFriend_;
			public bool IsNetBattle() { throw new System.NotImplementedException(); }
			public form.SubForm CreateNetBattleData(int p0) { throw new System.NotImplementedException(); }
			public int[] DrawSubCommandBox(bririlin.unity.ui.Graphics p0, string p1, string[] p2, int p3, int p4) { throw new System.NotImplementedException(); }
			public void DrawBattleCommandTelop(bririlin.unity.ui.Graphics p0, game.FieldBase p1) { throw new System.NotImplementedException(); }
			public void DrawFighterBox(bririlin.unity.ui.Graphics p0, game.SearchFighter p1, int p2, int p3) { throw new System.NotImplementedException(); }
			public void DrawWinLoseBox(bririlin.unity.ui.Graphics p0, int p1, int p2, bool p3) { throw new System.NotImplementedException(); }
			public void SetPictureBook() { throw new System.NotImplementedException(); }
			public bririlin.unity.ui.OffScreen offScreen_;
			public game.FieldBase netBattle_;
			public game.Human leftHuman_;
			public game.Human rightHuman_;
			public int darkFadeStep_;
			public form.SubForm MakeTalkForm(int p0, int p1, int p2, string p3, string p4) { throw new System.NotImplementedException(); }
			public void AddShipInMap() { throw new System.NotImplementedException(); }
			public void ScrollUpdate(int p0, int p1) { throw new System.NotImplementedException(); }
			public int darkFadeFrame_;
			public int eventType_;
			public int[] eventAnim_;
	}
}
