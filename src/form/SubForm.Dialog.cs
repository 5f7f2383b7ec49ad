/*
 * Draws and drives two kinds of SubForm: a button dialog and a list-style sub-menu. `_draw` first
 * decides whether this form may paint at all, given its place in the form stack, and then
 * dispatches on `type_` to one Draw routine per form type. The dialog is set up by `InitDialog`
 * through the `MakeDialog` factories, stepped by `ProDialog` (which moves `select_`, stores
 * `result_` and pops), and painted by `DrawDialog` from `text_` and `selectButtons_`. The sub-menu
 * is created by `CreateMainSubMenu`, filled into `ary1_` by `InitMainSubMenu` according to
 * `mode_`, and stepped by `ProMainSubMenu`, which reads `ary1_` and turns a confirmed entry into a
 * new form left in `dialog_`.
 */
namespace form {
    using System;
    using bririlin.unity.native;
    using bririlin.unity.ui;
    using java.lang;
    using bririlin.unity.util;
    using bririlin.unity.io;
    using bririlin.unity.form;
    using game;
    using main;
    using bririlin.unity.secure;
    using kfw.panel;
    using system.friend.ui;
    using system.form;
    using system;
    using system.sound;
    using java.util;
    using sound;
    using bririlin.common.util;
    using bririlin.common.cfg;
    using Assets.MonkeyScript;

    
    public partial class SubForm : MyFormBase, JRunnable {


        /// <summary>
        /// Paints this form in two stages. First, while it waits with `waitArg_` 1, it paints the
        /// form directly below it. Then, unless `forceDraw_` is set, it runs visibility checks that
        /// may return early. Only after both stages does it call the type-specific Draw routine for
        /// `type_`. `current` takes part in the stacking check and is passed on to the build and
        /// wharf-destination routines.
        /// </summary>
        private void _draw(Graphics g, bool current) {
            try {
                // The form below is drawn only when this form is waiting (`wait_` above 0) and
                // `waitArg_` is 1, so a waiting form can show what lies beneath it.
                if ((((int) this.wait_) > 0) && (((int) this.waitArg_) == 1)) {
                    int formIndex = formMan_.GetFormIndex(this);
                    // Index 0 is the bottom of the stack, so a form there has nothing below it to
                    // draw.
                    if (0 < formIndex) {
                        FormBase lowerForm = formMan_.GetForm(formIndex - 1);
                        SubForm lowerSubForm = null;
                        // An id of 4 marks a SubForm; the cast is made only after that check, and
                        // other form kinds are drawn without the `waitArg_` handling.
                        if (lowerForm.GetId() == 4) {
                            lowerSubForm = (SubForm) lowerForm;
                        }
                        if (lowerSubForm != null) {
                            // `waitArg_` is 1 on the lower SubForm only for the length of its Draw
                            // call and is put back to 0 afterwards. In this method a `waitArg_` of
                            // 1 skips the stacking checks that are guarded by `waitArg_` == 0.
                            lowerSubForm.waitArg_ = (XInt) 1;
                        }
                        lowerForm.Draw(g);
                        if (lowerSubForm != null) {
                            lowerSubForm.waitArg_ = (XInt) 0;
                        }
                    }
                }
            }
            catch (System.Exception) {
            }
            // `forceDraw_` skips every check below and goes straight to the type dispatch.
            if (!this.forceDraw_) {
                // A form hidden until it becomes active, or one that is still waiting, draws
                // nothing of its own; a waiting form may already have drawn the form below in the
                // block above.
                if (this.untilActiveHide_ || (((int) this.wait_) > 0)) {
                    return;
                }
                if (((int) this.waitArg_) == 0) {
                    // This stacking check applies only when the caller passes `current`, this form
                    // is not a menu, and `apdat_` does not report it as the top form. In every
                    // other case the form draws normally.
                    if (current && (!base.IsMenu() && !MyFormBase.apdat_.IsTopForm(this))) {
                        FormBase formAbove = this.formMan_.GetTopForm();
                        // The top form must be a SubForm; anything else hides this form.
                        if (formAbove.GetId() != 4) {
                            return;
                        }
                        SubForm form = (SubForm) formAbove;
                        // Taken with the next test, a non-menu top form always hides this one,
                        // whatever its type. A menu top form hides it only when both share a
                        // `type_`. So drawing continues only under a menu SubForm of a different
                        // type.
                        if (!form.IsMenu() && (form.type_ != this.type_)) {
                            return;
                        }
                        if (!MyFormBase.apdat_.IsTopForm(this) && (form.type_ == this.type_)) {
                            return;
                        }
                        // Starts at count - 2 to skip the top form, which was already checked, and
                        // walks down until it reaches this form. Example: a stack of [this, menu
                        // B, menu C] checks B at index 1, stops at index 0 and draws; a non-menu
                        // form anywhere in between returns without drawing.
                        for (int i = this.formMan_.GetFormsNum() - 2; i >= 0; i--) {
                            formAbove = this.formMan_.GetForm(i);
                            if (formAbove == this) {
                                break;
                            }
                            if ((formAbove.GetId() != 4) || !((SubForm) formAbove).IsMenu()) {
                                return;
                            }
                        }
                    }
                }
            }
            Font font = g.GetFont(null);
            // Each `type_` value selects at most one Draw routine; a value that matches no branch
            // draws nothing.
            if (this.type_ == 1) {
                this.DrawDialog(g);
            }
            else if (this.type_ == 2) {
                this.DrawMainMenu(g);
                // The main menu type also calls `F_DrawZhouBian` after `DrawMainMenu`, on top of
                // the menu.
                this.F_DrawZhouBian(g);
            }
            else if (this.type_ == 12) {
                this.DrawMenu(g, 1);
            }
            else if (this.type_ == 0) {
                this.DrawTalk(g);
            }
            else if (this.type_ == 3) {
                // Type 3 has no drawing of its own here; it only returns early when it is not the
                // top form.
                if (!MyFormBase.apdat_.IsTopForm(this)) {
                    return;
                }
            }
            else if (this.type_ == 4) {
                this.DrawConfig(g);
            }
            else if (this.type_ == 7) {
                this.DrawNews(g);
            }
            else if (this.type_ == TYPE_INFORMATION) {
                this.DrawNews(g);
            }
            else if (this.type_ == 8) {
            }
            else if (this.type_ == 9) {
            }
            else if (this.type_ == 10) {
            }
            else if (this.type_ == 6) {
                // Type 6 shares the type 1 dialog layout; inside `DrawDialog` its buttons appear
                // only once `saveState_` is 2.
                this.DrawDialog(g);
            }
            else if (this.type_ == 13) {
                this.DrawNewGame(g);
            }
            else if (this.type_ == 15) {
                this.DrawFriendList(g);
            }
            else if (this.type_ == 16) {
                this.DrawFriendParamDetail(g);
            }
            else if (this.type_ == 17) {
                this.DrawEditForce(g);
            }
            else if (this.type_ == 18) {
            }
            else if (this.type_ == 19) {
            }
            else if (this.type_ == 14) {
                this.DrawBuild(g, current);
            }
            else if (this.type_ == 20) {
                this.DrawCityInfo(g);
            }
            else if (this.type_ == 21) {
                this.DrawWharfDestSelect(g, current);
            }
            else if (this.type_ == 11) {
                // Type 11, made by `MakeNoMymenu`, is drawn like a plain dialog; it differs only
                // in what `ProDialog` does after confirmation.
                this.DrawDialog(g);
            }
            else if (this.type_ == 22) {
                this.DrawGetServerTime(g);
            }
            else if (this.type_ == 23) {
                this.DrawDepartureEvent(g);
            }
            else if (this.type_ == 24) {
                this.DrawBarSelectNewCrew(g);
            }
            else if (this.type_ == 25) {
                this.DrawHideAreaOpen(g);
            }
            else if (this.type_ == 26) {
                this.DrawShipGetEvent(g);
            }
            else if (this.type_ == 27) {
                this.DrawLandSearchArea(g);
            }
            else if (this.type_ == 28) {
                this.DrawSail(g);
            }
            else if (this.type_ == 29) {
                this.DrawItemList(g);
            }
            else if (this.type_ == 30) {
                this.DrawMainSubMenu(g);
            }
            else if (this.type_ == 31) {
                this.DrawRoyalFamily(g);
            }
            else if (this.type_ == 32) {
                this.DrawTreasurePrize(g);
            }
            else if (this.type_ == 33) {
                this.DrawTreasureList(g);
            }
            else if (this.type_ == TYPE_PRIZE_TERM_LIST) {
                this.DrawPrizeTermList(g);
            }
            else if (this.type_ == TYPE_TREASURE_LV_UP_DIALOG) {
                this.DrawTreasureLvUpDialog(g);
            }
            else if (this.type_ == TYPE_LOGIN_BONUS) {
                this.DrawLoginBonus(g);
            }
            else if (this.type_ == TYPE_PRIZON_CREW_LIST) {
                this.DrawPrizonCrewList(g);
            }
            else if (this.type_ == TYPE_DECIDE_NEW_FRIEND) {
                this.DrawDecideNewFriend(g);
            }
            else if (this.type_ == TYPE_BUILD_INFO) {
                this.DrawBuildInfo(g);
            }
            else if (this.type_ == TYPE_QUEST_CLEAR) {
                this.DrawQuestClear(g);
            }
            else if (this.type_ == TYPE_LOSE) {
                this.DrawLose(g);
            }
            else if (this.type_ == TYPE_ADD_SHIP_SIZE) {
                this.DrawAddShipSize(g);
            }
            else if (this.type_ == TYPE_VISIT_CITY_EVENT) {
                this.DrawVisitCityEvent(g);
            }
            else if (this.type_ == TYPE_MEDAL_SHOP) {
                this.DrawMedalShop(g);
            }
            else if (this.type_ == TYPE_BUILD_WHARF_BLOCK) {
                this.DrawBuildWharfBlock(g);
            }
            else if (this.type_ == TYPE_WHARF_SHOP_SELECT) {
                this.DrawWharfShopSelect(g);
            }
            else if (this.type_ == TYPE_WHARF_BUILD_END) {
                this.DrawWharfBuildEnd(g);
            }
            else if (this.type_ == TYPE_WHARF_BLOCK_LV_LIMIT) {
                this.DrawWharfBlockLvLimit(g);
            }
            else if (this.type_ == TYPE_WHARF_SHOP_BAR) {
                this.DrawWharfShopBar(g);
            }
            else if (this.type_ == TYPE_WHARF_QUEST) {
                this.DrawWharfQuest(g);
            }
            else if (this.type_ == 52) {
                this.DrawWharfShopItem(g);
            }
            else if (this.type_ == TYPE_WHARF_SMITH) {
                this.DrawWharfSmith(g);
            }
            else if (this.type_ == TYPE_OPEN_QUEST) {
                this.DrawOpenQuest(g);
            }
            else if (this.type_ == TYPE_OPEN_LAND_MAP) {
                this.DrawOpenLandMap(g);
            }
            else if (this.type_ == TYPE_GET_EVENT) {
                this.DrawGetEvent(g);
            }
            else if (this.type_ == TYPE_START_GAME) {
                this.DrawStartGame(g);
            }
            else if (this.type_ == TYPE_CITY_SIZE_UP) {
                this.DrawCitySizeUp(g);
            }
            else if (this.type_ == TYPE_RANK_UP) {
                this.DrawRankUp(g);
            }
            else if (this.type_ == TYPE_OPEN_LAND_AREA) {
                this.DrawOpenLandArea(g);
            }
            else if (this.type_ == TYPE_GOOD_BYE) {
                this.DrawGoodBye(g);
            }
            else if (this.type_ == TYPE_SET_SKILL) {
                this.DrawSetSkill(g);
            }
            else if (this.type_ == TYPE_JOB_CHANGE) {
                this.DrawJobChange(g);
            }
            else if (this.type_ == TYPE_USE_DRUG_ITEM) {
                this.DrawUseDrugItem(g);
            }
            else if (this.type_ == TYPE_DEBUG) {
                this.DrawDebug(g);
            }
            else if (this.type_ == TYPE_LOW_COST_DIALOG) {
                this.DrawLowCostDialog(g);
            }
            else if (this.type_ == TYPE_INFO) {
                this.DrawInfo(g);
            }
            else if (this.type_ == TYPE_MOVE_CAMERA) {
                this.DrawMoveCamera(g);
            }
            else if (this.type_ == TYPE_SUGOROKU) {
                this.DrawSugoroku(g);
            }
            else if (this.type_ == TYPE_SUGOROKU_ITEM) {
                this.DrawSugorokuItem(g);
            }
            else if (this.type_ == TYPE_WHARF_SHOP_EGG) {
                this.DrawWharfShopEgg(g);
            }
            else if (this.type_ == TYPE_EGG_LIST) {
                this.DrawEggList(g);
            }
            else if (this.type_ == TYPE_LOG_PAGE) {
                this.DrawLogPage(g);
            }
            else if (this.type_ == TYPE_EGG_IN_ITEM) {
                this.DrawEggInItem(g);
            }
            else if (this.type_ == TYPE_EGG_HATCHIN_EVENT) {
                this.DrawEggHatchingEvent(g);
            }
            else if (this.type_ == TYPE_INSTALL_BONUS) {
                this.DrawInstallBonus(g);
            }
            else if (this.type_ == TYPE_OPEN_MAIL) {
                UnityEngine.Debug.LogError("邮箱----------------------09-18------------------------003");
                this.DrawMail(g);
            }
            else if (this.type_ == TYPE_TEAM_GET_EXP) {
                this.DrawTeamGetExp(g);
            }
            else if (this.type_ == TYPE_JOB_MASTER) {
                this.DrawJobMaster(g);
            }
            else if (this.type_ == TYPE_PIRATE_SHIP) {
                this.DrawPirateShip(g);
            }
            else if (this.type_ == TYPE_SURVEY_CLEAR) {
                this.DrawSurveyClear(g);
            }
            else if (this.type_ == TYPE_WHARF_SMITH_2) {
                this.DrawWharfSmith2(g);
            }
            else if (this.type_ == TYPE_SOFUKO_SHOP) {
                this.DrawSofukoShop(g);
            }
            else if (this.type_ == TYPE_SELECT_CANNON) {
                this.DrawSelectCannon(g);
            }
            else if (this.type_ == TYPE_ALL_SIGNAL) {
                this.DrawAllSignal(g);
            }
            else if (this.type_ == TYPE_NET_BATTLE_DATA) {
                // The net-battle screens and the campaign screens further down draw only while
                // `GameDefines.ISForShenHe` is false; otherwise their type matches but paints
                // nothing.
                if (!GameDefines.ISForShenHe) {
                    this.DrawNetBattleData(g);
                }
            }
            else if (this.type_ == TYPE_NET_BATTLE_ENTRANCE) {
                if (!GameDefines.ISForShenHe) {
                    this.DrawNetBattleEntrance(g);
                }
            }
            else if (this.type_ == TYPE_NET_BATTLE_START) {
                if (!GameDefines.ISForShenHe) {
                    this.DrawNetBattleStart(g);
                }
            }
            else if (this.type_ == TYPE_EDIT_QUEST_FORCE) {
                this.DrawEditQuestForce(g);
            }
            else if (this.type_ == TYPE_NET_BATTLE) {
                if (!GameDefines.ISForShenHe) {
                    this.DrawNetBattle(g);
                }
            }
            else if (this.type_ == TYPE_NET_BATTLE_RESULT) {
                if (!GameDefines.ISForShenHe) {
                    this.DrawNetBattleResult(g);
                }
            }
            else if (this.type_ == TYPE_MEDAL_BANK) {
                this.DrawMedalBank(g);
            }
            else if (this.type_ == TYPE_NET_RANK_UP) {
                if (!GameDefines.ISForShenHe) {
                    this.DrawNetRankUp(g);
                }
            }
            else if (this.type_ == TYPE_AUTO_SAVE) {
                this.DrawAutoSave(g);
            }
            else if (this.type_ == TYPE_PICTURE_BOOK) {
                this.DrawPictureBook(g);
            }
            else if (this.type_ == TYPE_PICTURE_BOOK_DETAIL) {
                this.DrawPictureBookDetail(g);
            }
            else if (this.type_ == TYPE_SUGOROKU_STAGE_SELECT) {
                this.DrawSugorokuStageSelect(g);
            }
            else if (this.type_ == TYPE_WEB) {
                this.DrawWeb(g);
            }
            else if (this.type_ == TYPE_MEDAL_HISTORY) {
                this.DrawMedalHistory(g);
            }
            else if (this.type_ == TYPE_CAMPAIGN) {
                if (!GameDefines.ISForShenHe) {
                    this.DrawCampaign(g);
                }
            }
            else if (this.type_ == TYPE_CAMPAIGN_FRIEND) {
                if (!GameDefines.ISForShenHe) {
                    this.DrawCampaignFriend(g);
                }
            }
            else if (this.type_ == TYPE_EGG_IN_ITEM_LIST) {
                this.DrawEggInItemList(g);
            }
            else if (this.type_ == TYPE_NET_BATTLE_BONUS) {
                this.DrawNetBattleBonus(g);
            }
            else if (this.type_ == TYPE_NET_BATTLE_GET_CREW) {
                this.DrawNetBattleGetCrew(g);
            }
            else if (this.type_ == TYPE_CHECK_VERSION) {
                this.DrawCheckVersion(g);
            }
            else if (this.type_ == TYPE_CAMERA_MOVE_TO_EVENT) {
                this.DrawCameraMoveToEvent(g);
            }
            else if (this.type_ == TYPE_NET_BATTLE_RANK) {
                this.DrawNetBattleRank(g);
            }
            else if (this.type_ == TYPE_FREE_EDIT_FORCE) {
                this.DrawFreeEditForce(g);
            }
            else if (this.type_ == TYPE_NET_BATTLE_ITEM_LIST) {
                this.DrawNetBattleItemList(g);
            }
            else if (this.type_ == TYPE_FINAL_EVO) {
                this.DrawFinalEvo(g);
            }
            else if (this.type_ == TYPE_FINAL_EVO_EXE) {
                this.DrawFinalEvoExe(g);
            }
            else if (this.type_ == TYPE_FINAL_EVO_LIST) {
                this.DrawFinalEvoList(g);
            }
            else if (this.type_ == TYPE_LOTTERY) {
                this.DrawLottery(g);
            }
            else if (this.type_ == TYPE_GET_OLD_CREW) {
                this.DrawGetOldCrew(g);
            }
            else if (this.type_ == TYPE_QUEST_BATTLE) {
                this.DrawQuestBattle(g);
            }
            else if (this.type_ == TYPE_QUEST_BATTLE_LIST) {
                this.DrawQuestBattleList(g);
            }
            else if (this.type_ == TYPE_CHEER_CMD_LVUP) {
                this.DrawCheerCmdLvUp(g);
            }
            else if (this.type_ == TYPE_CHEER_CMD_CHANGE) {
                this.DrawCheerCmdChange(g);
            }
            else if (this.type_ == TYPE_BATTLE_OPTION) {
                this.DrawBattleOption(g);
            }
            else if (this.type_ == TYPE_UPDATE_INFO) {
                this.DrawUpdateInfo(g);
            }
            else if (this.type_ == TYPE_MONSTER_LOTTERY) {
                this.DrawMonsterLottery(g);
            }
            else if (this.type_ == TYPE_MEDAL_HISTORY_2) {
                this.DrawMedalHistory2(g);
            }
            else if (this.type_ == TYPE_RESTORE) {
                this.DrawRestore(g);
            }
            else if (this.type_ == TYPE_NEW_GAME_THREAD) {
                this.DrawNewGameThread(g);
            }
            else if (this.type_ == TYPE_GET_TAP_JOY) {
                this.DrawGetTapJoy(g);
            }
            else if (this.type_ == TYPE_MIGRATION) {
                this.DrawMigration(g);
            }
            else if (this.type_ == TYPE_MOVIE_STAMINA) {
                this.DrawMovieStamina(g);
            }
            else if (this.type_ == TYPE_DEBUG_CAMPAIGN_LOG) {
                this.DrawDebugCampaignLog(g);
            }
            else if (this.type_ == TYPE_MIGRATION_STATE) {
                this.DrawMigrationState(g);
            }
            else if (this.type_ == TYPE_BAN_OFF) {
                this.DrawBanOff(g);
            }
            else if (this.type_ == TYPE_AGREE_TO_HIGH_SCORE) {
                this.DrawAgreeToHighScore(g);
            }
        }
        /// <summary>
        /// Resets position and selection to 0 and stores the message. It then turns the
        /// tab-separated `buttons` string into `selectButtons_`, which `ProDialog` and `DrawDialog`
        /// index by `select_`.
        /// </summary>
        public void InitDialog(string text, string buttons) {
            this.x_ = 0;
            this.y_ = 0;
            this.select_ = 0;
            this.text_ = text;
            // An empty button string is replaced by a single translated default label, so the
            // dialog always has a button to confirm with.
            if (StringEx.Length(buttons) == 0) {
                buttons = Language.TranslateText("了解", true);
            }
            // Each tab-separated piece becomes one button, left to right. Example: two labels
            // joined by one tab give a two-button dialog with `select_` 0 on the first.
            this.selectButtons_ = StringUtil.Split(buttons, "\t");
        }
        

        /// <summary>
        /// Builds a type 1 dialog. The form is returned unpushed; callers in this class place it on
        /// a form stack, for example through `dialog_` or `parent_.Push`.
        /// </summary>
        public static SubForm MakeDialog(string text, string buttons) {
            SubForm form = new SubForm();
            form.type_ = 1;
            form.InitDialog(text, buttons);
            return form;
        }

        /// <summary>
        /// Passing an empty button string makes `InitDialog` use its single default label.
        /// </summary>
        public static SubForm MakeDialog(string text) {
            SubForm form = MakeDialog(text, string.Empty);
            return form;
        }

        /// <summary>
        /// `select_` is set after `InitDialog`, because `InitDialog` resets it to 0. The value is
        /// stored as given, with no range check.
        /// </summary>
        public static SubForm MakeDialog(string text, string buttons, int defaultSelect) {
            SubForm form = MakeDialog(text, buttons);
            form.select_ = defaultSelect;
            return form;
        }

        /// <summary>
        /// A yes/no style dialog switched to type 11. In `ProDialog`, confirming the first button
        /// (`result_` 0) also opens `GameDefines.URL_SITE` in the browser after the pop.
        /// </summary>
        public static SubForm MakeNoMymenu(string text) {
            SubForm form = MakeDialog(text, Language.TranslateText("はい\tいいえ", true));
            form.type_ = 11;
            return form;
        }

        /// <summary>
        /// Handles one frame of dialog input and returns true on every path. Key-repeat bits
        /// 0x40000 and 0x10000 move the selection forward and back with wrap-around. A confirm
        /// pulse stores `select_` in `result_` and pops the form. Soft label 3 pops without
        /// touching `result_`, so `result_` keeps whatever value it held before.
        /// </summary>
        private bool ProDialog() {
            // While `dialogKiyaku_` is set, soft label slot 0 is set to 3 on every frame, which is
            // the label the pop branch below checks for.
            if (this.dialogKiyaku_) {
                this.SetSoftLabel(0, 3);
            }
            if (this.canvas_.CheckKeyRepeat(0x40000)) {
                // Forward wrap: with 3 buttons, `select_` 2 becomes (2 + 1) % 3 = 0.
                this.select_ = (this.select_ + 1) % this.selectButtons_.Length;
            }
            else if (this.canvas_.CheckKeyRepeat(0x10000)) {
                // Adding `Length` before the modulo keeps the result non-negative: with 3 buttons,
                // `select_` 0 becomes (0 - 1 + 3) % 3 = 2.
                this.select_ = ((this.select_ - 1) + this.selectButtons_.Length) % this.selectButtons_.Length;
            }
            else if (canvas_.CheckKeyPulse(0x100000) || (Config.DEBUG_CMD && canvas_.CheckKeyState(0x40))) {
                this.result_ = this.select_;
                this.Pop();
                // The browser is opened after `Pop`, so the dialog is already off the stack at
                // that point.
                if ((this.type_ == 11) && (this.result_ == 0)) {
                    Canvas.OpenBrowser(GameDefines.URL_SITE);
                }
            }
            else {
                if (MyFormBase.apdat_.IsPushSoftLabel(3)) {
                    this.Pop();
                    return true;
                }
                if (MyFormBase.apdat_.IsPushSoftLabel(47)) {
                }
            }
            return true;
        }

        /// <summary>
        /// The one-argument form never draws the subscription ad.
        /// </summary>
        private void DrawDialog(Graphics g) {
            this.DrawDialog(g, false);
        }

        /// <summary>
        /// Draws the message window and the wrapped text inside a 240 by 240 area centred on the
        /// game view, then the button row. The button row is skipped for type 6 until `saveState_`
        /// is 2. Each button is registered as a touch target so touch input can choose it.
        /// </summary>
        private void DrawDialog(Graphics g, bool addSubButton) {
            DrawWindow(g, 0xd2, 110, Language.TranslateText("メッセージ", true), 12, 9, 28, MyFormBase.WNDFLAG_BOX);
            int originX = g.GetOriginX();
            int originY = g.GetOriginY();
            // Centres the 240-pixel box: a game width of 480 gives x = (480 - 240) / 2 = 120.
            int x = (this.view_.GetGameWidth() - 240) / 2;
            int y = (this.view_.GetGameHeight() - 240) / 2;
            g.SetOrigin(x, y);
            int pieceCount = 0;
            // The piece counts from splitting on "\n" and on "<br>" are added together. If an
            // unbroken string gives one piece per split, the sum is 2, and any break of either
            // kind pushes it above 2.
            pieceCount = StringUtil.Split(text_, "\n").Length;
            pieceCount += StringUtil.Split(text_, "<br>").Length;
            int lineSpace = 6;
            // More than two pieces means multi-line text, which gets spacing 8 instead of 6.
            if (2 < pieceCount) {
                lineSpace += 2;
            }
            TextLayout.Draw(g, text_, 26f, 92f, 186f, 57f, Graphics.GetColorOfRGB(6, 6, 6), lineSpace, 34);
            Font font = g.GetFont(null);
            if ((this.type_ != 6) || (this.saveState_ == 2)) {
                int max = 0;
                // Finds the pixel width of the widest label; every button's highlight box uses
                // this one width, so all boxes are the same size.
                for (int j = 0; j < this.selectButtons_.Length; j++) {
                    int width = font.StringWidth(selectButtons_[j]);
                    if (max < width) {
                        max = width;
                    }
                }
                // The pitch starts at 84. If the widest label (+2) is wider, the
                // pitch becomes 1.5 times that width: a width of 82 gives 123. With more than two
                // buttons the pitch is just the widest width, so they fit side by side.
                max += 2;
                int pitch = 84;
                if (pitch < max) {
                    pitch = (max * 15) / 10;
                }
                if (2 < this.selectButtons_.Length) {
                    pitch = max;
                }
                for (int k = 0; k < this.selectButtons_.Length; k++) {
                    // Buttons are centred on x 120. With 2 buttons and pitch 100, the
                    // centres sit at -50 and +50 from it, using integer division.
                    int centerX = (120 - (((selectButtons_.Length - 1) * pitch) / 2)) + (k * pitch);
                    // Only the selected button gets a filled background box, 5 pixels wider than
                    // the label width on each side, and its text colour switches to the command
                    // text colour.
                    if (k == this.select_) {
                        g.SetColor(AppData.COLOR_COMMAND_BG);
                        g.FillRect((centerX - (max / 2)) - 5, 0x9a, max + 10, 14f);
                    }
                    g.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
                    if (k == this.select_) {
                        g.SetColor(AppData.COLOR_COMMAND_TEXT);
                    }
                    g.DrawString(selectButtons_[k], centerX, 0x9b, 2);
                    // A single button registers a touch of kind 4 with no rectangle. With several
                    // buttons, each registers its own rectangle whose code is 0x20000 ORed with
                    // the button index k, so the touch identifies which button was hit.
                    if (this.selectButtons_.Length == 1) {
                        surface.GameView.AddTouch(4);
                    }
                    else {
                        surface.GameView.AddTouch(g, 3, (centerX - (max / 2)) - 5, 0x9a, max + 10, 14, 0x20000 | k);
                    }
                }
            }
            // Restores the origin saved before the box was centred, so the ad position (105, 126)
            // is measured from the caller's origin rather than from the dialog box.
            if (addSubButton) {
                g.SetOrigin(originX, originY);
                MyFormBase.apdat_.DrawSubscriptionAd(g, 105, 126, 1);
            }
        }

        /// <summary>
        /// Creates a type 30 form, which `_draw` sends to `DrawMainSubMenu`. `type` is stored as
        /// `mode_` and chooses both the entries built by `InitMainSubMenu` and the input handling
        /// in `ProMainSubMenu`.
        /// </summary>
        private static SubForm CreateMainSubMenu(int type) {
            SubForm form = new SubForm(30);
            form.mode_ = type;
            return form;
        }

        /// <summary>
        /// Rebuilds `ary1_` from `SUB_MENU` entries, so the order of the adds is the order of the
        /// rows shown. Mode 0 mixes fixed rows with rows gated on flags, the current ship and
        /// monster availability. Mode 2 also loads an event resource. Mode 3 is a short fixed list
        /// with one gated row. Any other mode leaves `ary1_` empty.
        /// </summary>
        private void InitMainSubMenu() {
            this.ary1_ = new Vector();
            if (this.mode_ == 0) {
                if (!GameDefines.ISForShenHe) {
                    this.ary1_.Add(SUB_MENU[0x1b]);
                    this.ary1_.Add(SUB_MENU[0x20]);
                    if (GameDefines.IS_SHOW_JIFEN) {
                        this.ary1_.Add(SUB_MENU[0x1f]);
                    }
                    this.ary1_.AddElement(SUB_MENU[0x18]);
                    if (Language.Japanese()) {
                        this.ary1_.Add(SUB_MENU[30]);
                    }
                    this.ary1_.AddElement(SUB_MENU[1]);
                }
                // The ship-related rows appear only while the player has a current ship.
                if (MyFormBase.apdat_.player_.currentShip_ != null) {
                    this.ary1_.AddElement(SUB_MENU[2]);
                    this.ary1_.AddElement(SUB_MENU[7]);
                    this.ary1_.AddElement(SUB_MENU[4]);
                    this.ary1_.AddElement(SUB_MENU[0x16]);
                }
                if (MyFormBase.apdat_.player_.IsMonsterEnable()) {
                    this.ary1_.AddElement(SUB_MENU[0x19]);
                }
                this.ary1_.AddElement(SUB_MENU[0x15]);
                this.ary1_.AddElement(SUB_MENU[5]);
                if (!GameDefines.ISForShenHe) {
                    this.ary1_.AddElement(SUB_MENU[0x1a]);
                    this.ary1_.AddElement(SUB_MENU[0x1c]);
                }
                if (GameDefines.IS_SHOW_CHANNEL_LOGOUT) {
                    this.ary1_.Add(SUB_MENU[0x21]);
                }
                this.ary1_.AddElement(SUB_MENU[9]);
            }
            else if (this.mode_ == 2) {
                MonkeyGameLog.SendPlayerPlayData("openfriend");
                this.ary1_.AddElement(SUB_MENU[0x0b]);
                this.ary1_.AddElement(SUB_MENU[0x0c]);
                this.ary1_.AddElement(SUB_MENU[0x0d]);
                if (MyFormBase.apdat_.player_.currentShip_ != null) {
                    this.ary1_.AddElement(SUB_MENU[0x17]);
                }
                this.ary1_.AddElement(SUB_MENU[0x0e]);
                this.ary1_.AddElement(SUB_MENU[0x0f]);
                // Any resource manager already held is disposed before a new one replaces it, so
                // rebuilding the menu does not keep two loaded at once.
                if (this.resEvent_ != null) {
                    this.resEvent_.Dispose();
                }
                // The sequence number 2 is padded to width 2 with '0' and used to build the image
                // list name passed to `ResourceManager`.
                string iFsequenceNoString = StringUtil.FormatString(2 + string.Empty, 2, '0');
                this.resEvent_ = new ResourceManager("img" + iFsequenceNoString + ".inf", "seb.inf", null, null, null, null, null);
                this.resEvent_.Load(RecordStore.ReadRecord(1, 0x18), 3);
            }
            else if (this.mode_ == 3) {
                this.ary1_.AddElement(SUB_MENU[0x10]);
                this.ary1_.AddElement(SUB_MENU[20]);
                if (!GameDefines.ISForShenHe) {
                    this.ary1_.AddElement(SUB_MENU[0x13]);
                }
                this.ary1_.AddElement(SUB_MENU[0x11]);
                this.ary1_.AddElement(SUB_MENU[0x12]);
            }
        }

        /// <summary>
        /// Handles one frame of sub-menu input. It returns false to end the menu: either mode 1 is
        /// dismissed, or an entry switched the game state. Otherwise it returns true, and a form to
        /// open may be left in `dialog_`.
        /// </summary>
        private bool ProMainSubMenu() {
            // `dialog_` is cleared every call, so a non-null value after return always comes from
            // this call's confirm branch or the quest-battle check.
            this.dialog_ = null;
            if ((this.mode_ == 0) || (this.mode_ == 2)) {
                if (this.mode_ == 0) {
                    // Modes 0 and 2 scroll `ary1_` through `SlipScrollControl`, with 5 and 4 as
                    // the second argument respectively.
                    this.SlipScrollControl(this.ary1_.Size(), 5, 0x1d);
                }
                else {
                    this.SlipScrollControl(this.ary1_.Size(), 4, 0x1d);
                }
                // In mode 2 with cheer battle enabled, key pulse 2 toggles a saved setting. During
                // a quest battle (a `searchCourse_` with a `battle_`), the toggle is refused: a
                // message dialog is pushed and its `Push` result is returned at once.
                if ((this.mode_ == 2) && (MyFormBase.apdat_.player_.CheerBattleEnable() && this.canvas_.CheckKeyPulse(2))) {
                    if (MyFormBase.apdat_.player_.searchCourse_ != null && MyFormBase.apdat_.player_.searchCourse_.battle_ != null) {
                        return this.parent_.Push(MakeDialog(Language.TranslateText("クエスト戦闘時は<br>変更できません", true)));
                    }
                    // Any non-zero value becomes 0 and 0 becomes 1, so the stored flag is always 0
                    // or 1 after a toggle.
                    MyFormBase.apdat_.save_.ints[0x17] = MyFormBase.apdat_.save_.ints[0x17] != 0 ? 0 : 1;
                }
            }
            else if (this.mode_ == 1) {
                if (this.processStep_ == 0) {
                    MyFormBase.apdat_.frmGame_.ChangeState(3);
                    this.processStep_ = 1;
                    return true;
                }
                if (this.processStep_ == 1) {
                    if (MyFormBase.apdat_.frmGame_.ProcessMapChange(false, false)) {
                        this.processStep_ = 2;
                    }
                    return true;
                }
                if (this.processStep_ == 2) {
                    if (((this.canvas_.CheckKeyPulse(0x20000) || this.canvas_.CheckKeyPulse(0x80000)) || this.canvas_.CheckKeyPulse(0x100000))) {
                        // Sets `mapSelectOneFrameSkip_` on the game form as the menu returns
                        // false.
                        MyFormBase.apdat_.frmGame_.mapSelectOneFrameSkip_ = true;
                        return false;
                    }
                    return true;
                }
                return true;
            }
            else {
                if (this.canvas_.CheckKeyRepeat(0x20000)) {
                    this.select_ = ((this.select_ - 1) + this.ary1_.Size()) % this.ary1_.Size();
                }
                if (this.canvas_.CheckKeyRepeat(0x80000)) {
                    this.select_ = ((this.select_ + 1) + this.ary1_.Size()) % this.ary1_.Size();
                }
            }
            // Each `ary1_` entry is an object array of label, `JInteger` action code and int
            // argument array. Negative codes run special actions; non-negative codes open a form
            // of that type, with a few codes handled specially.
            if (this.canvas_.CheckKeyPulse(0x100000)) {
                object[] entry = (object[]) this.ary1_.ElementAt(this.select_);
                string label = (string) entry[0];
                int num = ((JInteger) entry[1]).IntValue();
                int[] args = (int[]) entry[2];
                if (num == -1) {
                }
                else if (num == -2) {
                    // When `GameDefines.B_NeedCallSDKQuit` is set, quitting is handed to
                    // `TalkingDataGA.DoSDKCallQuit`. Otherwise a confirmation dialog opens with
                    // the second button preselected and `dialogId_` 1, so its result can be told
                    // apart from the return-to-title dialog, which uses `dialogId_` 2.
                    if (GameDefines.B_NeedCallSDKQuit) {
                        TalkingDataGA.DoSDKCallQuit();
                    }
                    else {
                        this.dialog_ = MakeDialog(Language.TranslateText("ゲームを終了します", true), BUTTONSTR_HAI_IIE, 1);
                        this.dialog_.dialogId_ = 1;
                    }
                }
                else if (num == -3) {
                    this.dialog_ = MakeDialog(Language.TranslateText("タイトルに戻ります", true), BUTTONSTR_HAI_IIE, 1);
                    this.dialog_.dialogId_ = 2;
                }
                else if (num == -4) {
                    // Codes -4, -7 and -11 wrap their target form in `CreateCheckVersion` instead
                    // of opening it directly.
                    this.dialog_ = CreateCheckVersion(new system.form.BillingForm(5));
                }
                else if (num == -5) {
                    // Code -5 changes the game state to 7 and returns false, ending the menu with
                    // no dialog.
                    MyFormBase.apdat_.frmGame_.ChangeState(7);
                    return false;
                }
                else if (num == -6) {
                    this.dialog_ = this.CreateShowPrizeTermList();
                }
                else if (num == -7) {
                    this.dialog_ = CreateCheckVersion(FriendData.GetInstance().GetCurrentForm());
                }
                else if (num == -8) {
                    this.dialog_ = this.CreateChatView();
                }
                else if (num == -9) {
                    // Code -9 opens a fixed web page in the browser and creates no form.
                    string sUrl = "https://web.lobi.co/game/daikaizoku_quest/group/3e3237e3d79a0ff01471ea6cb82f8253771646c3";
                    Canvas.OpenBrowser(sUrl);
                }
                else if (num == -10) {
                    // When `BririlinPlugin.IsTapjoyRestriction` reports a restriction, a message
                    // dialog opens instead of `CreateTapjoy`.
                    if (BririlinPlugin.IsTapjoyRestriction()) {
                        this.dialog_ = MakeDialog(system.BririlinText.LT("Tapjoyの機能をご利用する際には\n追跡型広告制限を解除し、アプリを再起動してください。\n設定アプリ > プライバシー > 広告 > 追跡型広告制限"));
                    }
                    else {
                        this.dialog_ = this.CreateTapjoy();
                    }
                }
                else if (num == -18) {
                    // The input panel opens only while `MonkeyGameLog.DuihuanmaGet` is 0.
                    if (MonkeyGameLog.DuihuanmaGet == 0) {
                        panel.MainPanel mainPanel = new panel.MainPanel("输入兑换码", string.Empty, 0x10);
                        mainPanel.Show(this.canvas_, delegate (string duihuanma) {
                            if (duihuanma != null) {
                                // Backspace characters are removed from the entered text before
                                // the empty check; a null result or an all-backspace entry sends
                                // nothing.
                                duihuanma = duihuanma.Replace("\b", string.Empty);
                                if (duihuanma.Length > 0) {
                                    // Setting `DuihuanmaGet` to -1 before sending means the 0
                                    // check above keeps this panel from reopening until something
                                    // resets the value.
                                    MonkeyGameLog.DuihuanmaGet = -1;
                                    NetSender.Instance.SendDuihuanma(duihuanma);
                                }
                            }
                        });
                    }
                }
                else if (num == -19) {
                    if (GameDefines.IS_SHOW_CHANNEL_LOGOUT) {
                        TalkingDataGA.DoChannelLogout(string.Empty);
                    }
                }
                else if (num == -11) {
                    this.dialog_ = CreateCheckVersion(new system.form.BillingForm(8));
                }
                else if (num == 0x10) {
                    // Opens parameter details only for entries in `humans_[0]` whose `crew_` is a
                    // `game.Character`, in list order, starting at index 0.
                    Vector humans = new Vector();
                    for (int i = 0; i < MyFormBase.apdat_.humans_[0].Size(); i++) {
                        Human human = (Human) MyFormBase.apdat_.humans_[0].ElementAt(i);
                        if (human.crew_ is game.Character) {
                            humans.Add(human);
                        }
                    }
                    this.dialog_ = this.CreateFriendParamDetail(1, humans, 0);
                }
                else if (num == 0x1d) {
                    MonkeyGameLog.SendPlayerPlayData("itemlist");
                    this.dialog_ = this.CreateItemList(args[0]);
                }
                else if (num == 15) {
                    // For code 15, `args[0]` chooses the list: 0 opens the friend list, 2 the
                    // good-bye list, and any other value opens nothing.
                    if (args[0] == 0) {
                        MonkeyGameLog.SendPlayerPlayData("friendlist");
                        this.dialog_ = this.CreateFriendList();
                    }
                    else if (args[0] == 2) {
                        MonkeyGameLog.SendPlayerPlayData("goodbye");
                        this.dialog_ = this.CreateFriendGoodBye();
                    }
                }
                else if (num == 20) {
                    // City info gets the current ship's city unless there is no ship or the ship's
                    // `state_` is 3; in those cases it gets null.
                    if ((MyFormBase.apdat_.player_.currentShip_ != null) && (MyFormBase.apdat_.player_.currentShip_.state_ != 3)) {
                        this.dialog_ = CreateCityInfo(MyFormBase.apdat_.player_.currentShip_.GetCity());
                    }
                    else {
                        this.dialog_ = CreateCityInfo(null);
                    }
                }
                else {
                    // Any other code is used directly as the new SubForm's type; only
                    // `TYPE_CAMPAIGN` is wrapped in `CreateCheckVersion` first.
                    SubForm form = new SubForm(num);
                    if (num == TYPE_CAMPAIGN) {
                        form = CreateCheckVersion(form);
                    }
                    this.dialog_ = form;
                }
            }
            return true;
        }
    }
}
