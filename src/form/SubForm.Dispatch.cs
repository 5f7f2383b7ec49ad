using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.secure;
using bririlin.unity.ui;
using bririlin.unity.util;
using game;
using java.lang;
using java.util;
using main;

namespace form
{
	public partial class SubForm
	{
		// Screen types in the order of the _draw dispatch.
		public const int TYPE_INFORMATION = 36;
		public const int TYPE_TREASURE_LV_UP_DIALOG = 35;
		public const int TYPE_PRIZON_CREW_LIST = 38;
		public const int TYPE_BUILD_INFO = 40;
		public const int TYPE_LOSE = 42;
		public const int TYPE_ADD_SHIP_SIZE = 43;
		public const int TYPE_BUILD_WHARF_BLOCK = 46;
		public const int TYPE_WHARF_SHOP_SELECT = 47;
		public const int TYPE_WHARF_BLOCK_LV_LIMIT = 49;
		public const int TYPE_OPEN_LAND_MAP = 55;
		public const int TYPE_START_GAME = 57;
		public const int TYPE_CITY_SIZE_UP = 58;
		public const int TYPE_RANK_UP = 59;
		public const int TYPE_OPEN_LAND_AREA = 60;
		public const int TYPE_GOOD_BYE = 61;
		public const int TYPE_JOB_CHANGE = 63;
		public const int TYPE_DEBUG = 65;
		public const int TYPE_LOW_COST_DIALOG = 66;
		public const int TYPE_INFO = 67;
		public const int TYPE_MOVE_CAMERA = 68;
		public const int TYPE_SUGOROKU = 69;
		public const int TYPE_SUGOROKU_ITEM = 70;
		public const int TYPE_WHARF_SHOP_EGG = 71;
		public const int TYPE_EGG_LIST = 72;
		public const int TYPE_LOG_PAGE = 73;
		public const int TYPE_EGG_IN_ITEM = 74;
		public const int TYPE_EGG_HATCHIN_EVENT = 75;
		public const int TYPE_INSTALL_BONUS = 76;
		public const int TYPE_TEAM_GET_EXP = 78;
		public const int TYPE_JOB_MASTER = 79;
		public const int TYPE_SURVEY_CLEAR = 82;
		public const int TYPE_SOFUKO_SHOP = 84;
		public const int TYPE_SELECT_CANNON = 85;
		public const int TYPE_ALL_SIGNAL = 86;
		public const int TYPE_NET_BATTLE_ENTRANCE = 88;
		public const int TYPE_EDIT_QUEST_FORCE = 90;
		public const int TYPE_NET_BATTLE = 91;
		public const int TYPE_MEDAL_BANK = 93;
		public const int TYPE_AUTO_SAVE = 95;
		public const int TYPE_PICTURE_BOOK_DETAIL = 97;
		public const int TYPE_SUGOROKU_STAGE_SELECT = 98;
		public const int TYPE_WEB = 99;
		public const int TYPE_MEDAL_HISTORY = 100;
		public const int TYPE_CAMPAIGN = 101;
		public const int TYPE_CAMPAIGN_FRIEND = 102;
		public const int TYPE_EGG_IN_ITEM_LIST = 103;
		public const int TYPE_NET_BATTLE_BONUS = 104;
		public const int TYPE_NET_BATTLE_GET_CREW = 105;
		public const int TYPE_CAMERA_MOVE_TO_EVENT = 107;
		public const int TYPE_NET_BATTLE_RANK = 108;
		public const int TYPE_FREE_EDIT_FORCE = 109;
		public const int TYPE_NET_BATTLE_ITEM_LIST = 110;
		public const int TYPE_FINAL_EVO_EXE = 112;
		public const int TYPE_FINAL_EVO_LIST = 113;
		public const int TYPE_QUEST_BATTLE = 116;
		public const int TYPE_QUEST_BATTLE_LIST = 117;
		public const int TYPE_CHEER_CMD_CHANGE = 119;
		public const int TYPE_UPDATE_INFO = 121;
		public const int TYPE_MONSTER_LOTTERY = 122;
		public const int TYPE_RESTORE = 124;
		public const int TYPE_NEW_GAME_THREAD = 125;
		public const int TYPE_GET_TAP_JOY = 126;
		public const int TYPE_MIGRATION = 127;
		public const int TYPE_MIGRATION_STATE = 130;
		public const int TYPE_BAN_OFF = 131;
		public const int TYPE_AGREE_TO_HIGH_SCORE = 132;
		// The port's mail screen came last, after the original 133 types.
		public const int TYPE_OPEN_MAIL = 133;
		// The server-time fetch before the campaign (ProGetTimeToCampaign) had no number of its own.
		public const int TYPE_GET_TIME_TO_CAMPAIGN = 134;

		public const int LIST_WINDOW_H = 181;
		public const int CRT_WIDTH = 240;

		// Indexes of the box edges that the int[] DrawWindow returns.
		public const int WNDRET_BOX_LEFT = 0;
		public const int WNDRET_BOX_TOP = 1;
		public const int WNDRET_BOX_RIGHT = 2;
		public const int WNDRET_BOX_BOTTOM = 3;
		public const int WNDRET_BOX_WIDTH = 4;

		public bool dialogKiyaku_;
		public bool forceDraw_;
		public bool untilActiveHide_;
		public bool networkInfo_;
		public bool takeData_;
		public FormManager formMan_;
		public FormBase nextForm_;
		public ResourceManager resEvent_;
		public MyFormBase parent_;
		public SubForm dialog_;
		// -1 until a choice is made, so a dialog closed with the back key answers no button.
		public int result_ = -1;
		public int saveState_;
		public int type_;
		public int x_;
		public int y_;
		public string[] selectButtons_;
		public int focus_;
		public int humanCharaIndex_;
		public int pagesNum_;
		public int select2_;
		public int selectX_;
		public int selectY_;
		public int tab_;
		public int[] list1_;
		public int[] list2_;
		public Vector ary2_;
		public Vector ary3_;
		public object object_;
		public form.app.IApplication app_ = form.app.IApplication.GetCurrentApp();
		public game.NetBattleData netBattleData_;
		public game.map.MapBase map_;
		public int endX_;
		public int endY_;
		public int fadeFrame_;
		public int orgScale_;
		public int scaleFrame_;
		public int threadState_;
		public JThread th_;
		public string networkErr_;
		public int serverTime_;
		public int thMode_;
		public int weeklyBonusFocus_;
		public object thResult_;
		public string text2_;
		public string thArguments_;
		public system.SentHighScore sentHighScore_;
		public system.billing.ApplyTask task_;
		public system.friend.Friend netBattleWinFriend_;
		public OffScreen offScreen_;
		public game.FieldBase netBattle_;
		public Human leftHuman_;
		public Human rightHuman_;
		public int darkFadeStep_;
		public int darkFadeFrame_;
		public int eventType_;
		public int[] eventAnim_;
		private bool started_;

		public override void Draw(Graphics g)
		{
			g.SetOrigin(0, 0);
			g.ClearClip();
			_draw(g, true);
			if (type_ == 3 && !untilActiveHide_ && MyFormBase.apdat_.IsTopForm(this))
			{
				DrawEvent(g);
			}
		}

		// The event message (MakeEvent), which _draw only lets through when on top: its text in a window.
		private void DrawEvent(Graphics g)
		{
			int[] box = DrawWindow(g, 210, 100, string.Empty, 8, 4, 8, WNDFLAG_BOX);
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
			TextLayout.Draw(g, eventText_, box[WNDRET_BOX_LEFT] + 6, box[WNDRET_BOX_TOP] + 6, box[WNDRET_BOX_WIDTH] - 12, box[WNDRET_BOX_BOTTOM] - box[WNDRET_BOX_TOP] - 12, AppData.COLOR_FONT_BLACK, 6, 0);
		}

		// One frame as the top form: the form shows from now on, its soft keys come from configData_
		// ({left, right, -, menu}), its Init runs once, then its Pro.
		public override bool Process()
		{
			untilActiveHide_ = false;
			if (type_ < configData_.Length)
			{
				SetSoftLabel(configData_[type_][0], configData_[type_][1]);
			}
			if (!started_)
			{
				started_ = true;
				Init();
			}
			loopCounter_++;
			return Pro();
		}

		// One frame of a form that another form holds instead of the stack (the game screen's log page).
		public void Update()
		{
			loopCounter_++;
			Pro();
		}

		public void Finish()
		{
			Pop();
		}

		// The parent reads result_ after this.
		public new bool Pop()
		{
			return base.Pop();
		}

		public new bool IsMenu()
		{
			return type_ < configData_.Length && configData_[type_][3] == 1;
		}

		private void Init()
		{
			if (type_ == 30) InitMainSubMenu();
			else if (type_ == 14) InitBuild();
			else if (type_ == 21) InitWharfDestSelect();
			else if (type_ == TYPE_DECIDE_NEW_FRIEND) InitDecideNewFriend();
			else if (type_ == TYPE_CAMERA_MOVE_TO_EVENT) InitCameraMoveToEvent();
			else if (type_ == TYPE_CHECK_VERSION) InitCheckVersion();
			else if (type_ == TYPE_FREE_EDIT_FORCE) InitFreeEditForce();
			else if (type_ == TYPE_NET_BATTLE_RANK) InitNetBattleRank();
			else if (type_ == TYPE_AGREE_TO_HIGH_SCORE) InitAgreeToHighScore();
			else if (type_ == TYPE_BAN_OFF) InitBanOff();
			else if (type_ == TYPE_DEBUG_CAMPAIGN_LOG) InitDebugCampaignLog();
			else if (type_ == TYPE_MIGRATION_STATE) InitMigrationState();
			else if (type_ == TYPE_MOVIE_STAMINA) InitMovieStamina();
			else if (type_ == TYPE_AUTO_SAVE) InitAutoSave();
			else if (type_ == TYPE_MEDAL_BANK) InitMedalBank();
			else if (type_ == TYPE_NET_BATTLE_RESULT) InitNetBattleResult();
			else if (type_ == TYPE_NET_RANK_UP) InitNetRankUp();
			else if (type_ == TYPE_PICTURE_BOOK) InitPictureBook();
			else if (type_ == TYPE_PRIZON_CREW_LIST) InitPrizonCrewList();
			else if (type_ == TYPE_MIGRATION) InitMigration();
			else if (type_ == 4 || type_ == TYPE_MEDAL_SHOP || type_ == TYPE_NET_BATTLE_ENTRANCE) InitBackendRow();
		}

		private bool Pro()
		{
			if (type_ == 1 || type_ == 6)
			{
				ProDialog();
				// dialogId_ 3 tags the version check's app-end message: closing it ends the app, as ゲーム終了 does.
				if (dialogId_ == 3 && formMan_.GetFormIndex(this) == -1)
				{
					UnityEngine.Application.Quit();
				}
				return true;
			}
			if (type_ == 11)
			{
				// The site that the first button opens is reported as a site click.
				ProDialog();
				if (result_ == 0)
				{
					OnClick();
				}
				return true;
			}
			if (type_ == 2) return ProMainMenu();
			if (type_ == 14) return ProBuild();
			if (type_ == 21) return ProWharfDestSelect();
			if (type_ == 8)
			{
				// MakeWait: the form waits wait_ frames, then closes.
				if (0 < (int)wait_)
				{
					wait_--;
					return true;
				}
				return Pop();
			}
			if (type_ == 30)
			{
				// A yes to the quit or return-to-title confirmation is read before the sub menu forgets its dialog;
				// the title is the game's start, from its save.
				if (dialog_ != null && dialog_.result_ == 0 && dialog_.dialogId_ == 1)
				{
					UnityEngine.Application.Quit();
				}
				else if (dialog_ != null && dialog_.result_ == 0 && dialog_.dialogId_ == 2)
				{
					app_.Start();
					return false;
				}
				// The sub menu only names the form a choice opens; it is pushed here.
				bool stay = ProMainSubMenu();
				if (dialog_ != null)
				{
					Push(dialog_);
				}
				else if (MyFormBase.apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				if (!stay && parent_ is SubForm)
				{
					// The log page and the map select are the game screen's: the main menu closes too.
					((SubForm)parent_).Pop();
				}
				return stay;
			}
			if (type_ == 16) return ProFriendParamDetail();
			if (type_ == TYPE_DECIDE_NEW_FRIEND)
			{
				// A rename through the text panel is announced.
				string name = crew_.GetName();
				bool stay = ProDecideNewFriend();
				if ((mode_ == 0 || mode_ == 8) && stay && crew_.GetName() != name)
				{
					return Push(CreateNameChange(crew_, name, crew_.GetName()));
				}
				return stay;
			}
			if (type_ == TYPE_PRIZON_CREW_LIST) return ProPrizonCrewList();
			if (type_ == TYPE_GOOD_BYE) return ProGoodBye();
			if (type_ == TYPE_NET_BATTLE) return ProNetBattle();
			if (type_ == TYPE_NET_BATTLE_START || type_ == TYPE_PIRATE_SHIP)
			{
				// The start screen leads into the battle, the pirate ship into the fight with it. Meanwhile the
				// start screen looks the opponent up as a new friend (Run); the battle does not wait for it.
				if (type_ == TYPE_NET_BATTLE_START && processStep_ == 0)
				{
					processStep_ = 1;
					th_ = new JThread(this);
					th_.Start();
				}
				bool stay = ProPlain();
				if (result_ != 0)
				{
					return stay;
				}
				// The pirate ship's battle keeps its chip, whose pirate ship a win sinks.
				SubForm battle = CreateNetBattle(netBattleData_);
				battle.object_ = object_;
				return Push(battle);
			}
			if (type_ == 17 && canvas_.CheckKeyPulse(0x100000))
			{
				// The battle members are edited freely.
				Pop();
				return Push(CreateFreeEditForce(true));
			}
			if (type_ == TYPE_MEDAL_SHOP && loopCounter_ == 1 && 0 < MyFormBase.apdat_.player_.medalBank_.Get())
			{
				// The medal shop opens with the medals kept in the bank.
				return Push(new SubForm(TYPE_MEDAL_BANK));
			}
			if (type_ == TYPE_CAMERA_MOVE_TO_EVENT) return ProCameraMoveToEvent();
			if (type_ == TYPE_CHECK_VERSION) return ProCheckVersion();
			if (type_ == TYPE_NET_BATTLE_GET_CREW) return ProNetBattleGetCrew();
			if (type_ == TYPE_NET_BATTLE_RANK) return ProNetBattleRank();
			if (type_ == TYPE_AGREE_TO_HIGH_SCORE) return ProAgreeToHighScore();
			if (type_ == TYPE_BAN_OFF) return ProBanOff();
			if (type_ == TYPE_DEBUG_CAMPAIGN_LOG) return ProDebugCampaignLog();
			if (type_ == TYPE_MIGRATION_STATE) return ProMigrationState();
			if (type_ == TYPE_MOVIE_STAMINA) return ProMovieStamina();
			if (type_ == TYPE_AUTO_SAVE) return ProAutoSave();
			if (type_ == TYPE_MEDAL_BANK) return ProMedalBank();
			if (type_ == TYPE_NET_BATTLE_RESULT) return ProNetBattleResult();
			if (type_ == TYPE_NET_RANK_UP) return ProNetRankUp();
			if (type_ == TYPE_DEBUG) return ProDebug();
			if (type_ == TYPE_GET_TIME_TO_CAMPAIGN) return ProGetTimeToCampaign();
			if (NeedsServerTime())
			{
				Pop();
				return Push(new SubForm(TYPE_GET_TIME_TO_CAMPAIGN));
			}
			if (type_ == TYPE_MIGRATION) return ProMigration();
			if (type_ == 4 || type_ == TYPE_MEDAL_SHOP || type_ == TYPE_NET_BATTLE_ENTRANCE) return ProBackendRow();
			if (type_ == TYPE_NEW_GAME_THREAD) return ProNewGameThread();
			if (type_ == 22 || type_ == TYPE_NET_BATTLE_DATA || type_ == TYPE_RESTORE || type_ == TYPE_CAMPAIGN) return ProThread();
			return ProPlain();
		}

		// The forms whose work is Run: start it, wait for it, then close (the campaign list stays).
		private bool ProThread()
		{
			if (processStep_ == 0)
			{
				processStep_ = 1;
				th_ = new JThread(this);
				th_.Start();
				return true;
			}
			if (processStep_ == 2)
			{
				return ProPlain();
			}
			if (th_ != null)
			{
				return true;
			}
			// The time fetch swallows its failure, so its error text is still with Http.
			if (threadState_ == 3 || (type_ == 22 && !networkInfo_))
			{
				string text = threadState_ == 3 ? networkErr_ : Http.PopErrorText();
				Pop();
				return Push(MakeDialog(text != null ? text : LT("通信に失敗しました")));
			}
			result_ = 0;
			if (type_ == TYPE_CAMPAIGN)
			{
				processStep_ = 2;
				return true;
			}
			Pop();
			// A ranking battle hands its data back to the ranking form; a searched opponent is fought at once.
			if (type_ == TYPE_NET_BATTLE_DATA && text2_ == null)
			{
				return Push(CreateChallengeBattle(netBattleData_));
			}
			return false;
		}

		// An entry's ints are {form type or sub-menu mode, 1 for a form type, its place, 0}; the menu stays below.
		private bool ProMainMenu()
		{
			ScrollControl(MAIN_MENU_LIST.Length, PLAIN_ROWS);
			if (canvas_.CheckKeyPulse(0x100000))
			{
				int[] args = (int[])MAIN_MENU_LIST[select_][1];
				return Push(args[1] == 1 ? new SubForm(args[0]) : CreateMainSubMenu(args[0]));
			}
			if (MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			return true;
		}

		// The build list: the models that go on a ship storey (not the bare floor), then the remove and replace
		// modes. Each row is {text, {game screen state, model or -1}}; roads are laid in runs (state 5).
		private void InitBuild()
		{
			ary1_ = new Vector();
			if (MyFormBase.apdat_.player_.currentShip_ == null)
			{
				return;
			}
			data.ShipInChipModel[] models = MyFormBase.apdat_.shipInChipModel_;
			for (int i = 1; i < models.Length; i++)
			{
				string text = models[i].name_ + " " + models[i].buildCost_.Get() + "G";
				if (models[i].noNumLimit_ == 1)
				{
					text += LT(" 残り<0>", models[i].GetNum());
				}
				ary1_.Add(new object[] { text, new int[] { models[i].type_ == 0 ? 5 : 1, i } });
			}
			ary1_.Add(new object[] { "撤去", new int[] { 2, -1 } });
			ary1_.Add(new object[] { "入れ替え", new int[] { 6, -1 } });
			ary1_.Add(new object[] { "まとめて撤去", new int[] { 8, -1 } });
		}

		// Select puts the game screen in the row's mode on a ship storey, and closes the list and the menu under it.
		private bool ProBuild()
		{
			if (!canvas_.CheckKeyPulse(0x100000) || ary1_.Size() == 0)
			{
				return ProPlain();
			}
			int[] mode = (int[])((object[])ary1_.ElementAt(select_))[1];
			GameForm game = MyFormBase.apdat_.frmGame_;
			if (mode[1] != -1)
			{
				game.buildNo_ = mode[1];
			}
			if (MyFormBase.apdat_.player_.GetCurrentMap().baseType_ != 1)
			{
				MyFormBase.apdat_.player_.SetShipStorey(2);
				game.InitMapChangeEffect();
				game.ResetOffscreen();
			}
			game.ChangeState(mode[0]);
			if (parent_ is SubForm)
			{
				((SubForm)parent_).Pop();
			}
			return Pop();
		}

		// The destination select: a row {name, city} for each city.
		private void InitWharfDestSelect()
		{
			ary1_ = new Vector();
			City[] cities = MyFormBase.apdat_.cityList_;
			for (int i = 0; i < cities.Length; i++)
			{
				ary1_.Add(new object[] { cities[i].name_, cities[i] });
			}
		}

		// Select sails to the row's city, as the net battle result sails home.
		private bool ProWharfDestSelect()
		{
			if (!canvas_.CheckKeyPulse(0x100000))
			{
				return ProPlain();
			}
			MyFormBase.apdat_.player_.currentShip_.GoCity((City)((object[])ary1_.ElementAt(select_))[1]);
			Push(new SubForm(28));
			return Pop();
		}

		// The plain screen: the cursor moves over its rows; select answers the row in result_, back closes.
		private bool ProPlain()
		{
			if (MyFormBase.apdat_.softLabel_[1] == 0)
			{
				// No screen traps the player: back is always on the right soft key.
				SetSoftLabel(MyFormBase.apdat_.softLabel_[0], 3);
			}
			int num = PlainRowNum(type_ == 2 ? MAIN_MENU_LIST : null);
			if (0 < num)
			{
				ScrollControl(num, PLAIN_ROWS);
			}
			if (canvas_.CheckKeyPulse(0x100000))
			{
				result_ = select_;
				return Pop();
			}
			if (MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			return true;
		}

		// The crew parameter screen: up/down turn between the strength and the knowledge page (mode 1: go over
		// the equipment classes, select opens the list of a class), left/right go through the crews. A new crew
		// member's buttons join the battle members or close; select turns a followed crew member to its
		// equipment page and back.
		private bool ProFriendParamDetail()
		{
			if (processStep_ == 1)
			{
				return ProFriendEquipList();
			}
			// With no Character aboard there is nobody to show: the screen closes.
			if (MyFormBase.apdat_.IsPushSoftLabel(3) || ary1_.Size() == 0)
			{
				return Pop();
			}
			int dx = canvas_.CheckKeyRepeat(0x40000) ? 1 : canvas_.CheckKeyRepeat(0x10000) ? -1 : 0;
			int dy = canvas_.CheckKeyRepeat(0x80000) ? 1 : canvas_.CheckKeyRepeat(0x20000) ? -1 : 0;
			if (humanCharaIndex_ == -1)
			{
				selectX_ = (selectX_ + dx + 2) % 2;
				if (canvas_.CheckKeyPulse(0x100000))
				{
					Pop();
					return selectX_ == 0 ? Push(CreateFreeEditForce(true)) : false;
				}
			}
			else
			{
				value1_ = (XInt)(((int)value1_ + dx + ary1_.Size()) % ary1_.Size());
			}
			if (mode_ == 1)
			{
				value2_ = (XInt)(((int)value2_ + dy + data.EquipData.classList.Length) % data.EquipData.classList.Length);
				Character ch = (Character)((Human)ary1_.ElementAt((int)value1_)).crew_;
				// The shield row stays shut without its skill, as the row says.
				if (canvas_.CheckKeyPulse(0x100000) && ((int)value2_ != 1 || ch.GetSetSkill(28) != null))
				{
					ary2_ = null;
					processStep_ = 1;
					return ProFriendEquipList();
				}
			}
			else
			{
				select_ = (select_ + dy + 2) % 2;
			}
			if (mode_ == 3 && canvas_.CheckKeyPulse(0x100000))
			{
				page_ = (page_ + 1) % 2;
				select_ = 0;
			}
			return true;
		}

		// The equipment of class value2_: select puts the piece on the crew member unless the job cannot carry
		// it; back returns to the classes. The weapons list those of type tab_, which left/right move; list2_
		// marks the types with no weapon held. The list is made when it opens (ary2_ null) and on a tab move.
		private bool ProFriendEquipList()
		{
			if (MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				processStep_ = 0;
				return true;
			}
			int dx = (int)value2_ != 0 ? 0 : canvas_.CheckKeyRepeat(0x40000) ? 1 : canvas_.CheckKeyRepeat(0x10000) ? -1 : 0;
			if (ary2_ == null || dx != 0)
			{
				tab_ = (tab_ + dx + 7) % 7;
				ary2_ = new Vector();
				list2_ = new int[] { 1, 1, 1, 1, 1, 1, 1 };
				data.EquipData[] equips = MyFormBase.apdat_.equipList_;
				for (int i = 0; i < equips.Length; i++)
				{
					if (equips[i].class_ != (int)value2_ || equips[i].GetNum() <= 0)
					{
						continue;
					}
					if ((int)value2_ == 0)
					{
						list2_[equips[i].weaponType_] = 0;
					}
					if ((int)value2_ != 0 || equips[i].weaponType_ == tab_)
					{
						ary2_.Add(equips[i]);
					}
				}
				select_ = 0;
				scrollValue_ = 0;
				camY_ = 0;
				return true;
			}
			SlipScrollControl(ary2_.Size(), 7, 20);
			if (canvas_.CheckKeyPulse(0x100000) && 0 < ary2_.Size())
			{
				Character ch = (Character)((Human)ary1_.ElementAt((int)value1_)).crew_;
				data.EquipData equip = (data.EquipData)ary2_.ElementAt(select_);
				if (ch.GetJob().CheckWeight(equip, ch))
				{
					ch.Equip((int)value2_, equip);
				}
			}
			return true;
		}

		public void SetSoftLabel(int left, int right)
		{
			MyFormBase.apdat_.SetSoftLabel(left, right);
		}

		// Moves cursor up or down (wrapping) and keeps it inside the visible rows.
		public int ScrollControl(int size, int visible, int cursor)
		{
			if (size <= 0)
			{
				return 0;
			}
			if (canvas_.CheckKeyRepeat(0x20000))
			{
				cursor = (cursor - 1 + size) % size;
			}
			else if (canvas_.CheckKeyRepeat(0x80000))
			{
				cursor = (cursor + 1) % size;
			}
			ScrollUpdate(size, visible, cursor);
			return cursor;
		}

		public void ScrollControl(int size, int visible)
		{
			select_ = ScrollControl(size, visible, select_);
		}

		public void ScrollUpdate(int size, int visible, int cursor)
		{
			if (cursor < scrollValue_)
			{
				scrollValue_ = cursor;
			}
			else if (scrollValue_ + visible <= cursor)
			{
				scrollValue_ = cursor - visible + 1;
			}
			scrollValue_ = System.Math.Max(0, System.Math.Min(scrollValue_, size - visible));
		}

		public void ScrollUpdate(int size, int visible)
		{
			ScrollUpdate(size, visible, select_);
		}

		// The slip lists draw their rows camY_ pixels up.
		public void SlipScrollControl(int size, int visible, int rowH)
		{
			ScrollControl(size, visible);
			camY_ = scrollValue_ * rowH;
		}

		public void ThreadStart(int mode, XString arguments)
		{
			thMode_ = mode;
			thArguments_ = arguments == null ? null : arguments.Get();
			threadState_ = 1;
			th_ = new JThread(this);
			th_.Start();
		}

		// The opponent of a net battle: the player named by text2_ (a ranking battle), or else another
		// player of the same net rank. No opponent fails the thread.
		public void NetBattleThreadProcess()
		{
			system.BririlinService service = system.BririlinService.GetInstance();
			if (!service.IsLogin())
			{
				service.ConnectLogin(true, false);
			}
			threadState_ = 1;
			netBattleData_ = null;
			string cond = "pid=" + bririlin.common.cfg.Config.PID + ", ban=0, is_alive=1, reg_friend=1, d0=1, pkgid=" + service.GetPackageId();
			cond += text2_ != null ? ", friendid=" + text2_ : ", v0=" + MyFormBase.apdat_.player_.netManager_.netBattleRank_;
			bririlin.unity.system.GameDataRecord[][] ranking = service.ConnectGameDataRanking(service.GetFriendId(), "friendid, v0, v1, v2, v3, v4, t_user.name", cond, "v8", "10", false, "DESC");
			for (int i = 0; i < ranking[0].Length && netBattleData_ == null; i++)
			{
				bririlin.unity.system.GameDataRecord record = ranking[0][i];
				if (service.GetFriendId().Equals(string.Empty + record.GetFriendId()))
				{
					continue;
				}
				game.NetBattleData data = new game.NetBattleData();
				data.friendId_ = string.Empty + record.GetFriendId();
				data.name_ = ext.util.Lib.ConvBlockWord(record.GetString("t_user.name"));
				data.rank_ = record.GetValue("v0");
				data.win_ = record.GetValue("v1") + record.GetValue("v3");
				data.lose_ = record.GetValue("v2") + record.GetValue("v4");
				netBattleData_ = data;
			}
			if (netBattleData_ == null)
			{
				throw new System.Exception("no net battle opponent");
			}
			threadState_ = 2;
		}

		// The prisoners of the ship's prisons, rows {prisoner, its prison, {check}}. At the base wharf
		// (isBase_ 0) a prisoner is settled for its bounty, away from it only let go; at the base a first,
		// empty row settles every checked prisoner (check 0, as the list draws it).
		private void InitPrizonCrewList()
		{
			ary1_ = new Vector();
			PlayerShip ship = MyFormBase.apdat_.player_.currentShip_;
			if (ship == null)
			{
				return;
			}
			isBase_ = (sbyte)(ship.state_ == 3 ? 0 : 1);
			if (isBase_ == 0)
			{
				ary1_.Add(null);
			}
			game.map.ShipInMap[] maps = ship.GetShip().inMap_;
			for (int i = 0; i < maps.Length; i++)
			{
				for (int j = 0; j < maps[i].prisonChips_.Size(); j++)
				{
					game.map.ShipInChip chip = maps[i].prisonChips_.ElementAt(j);
					for (int k = 0; k < chip.captureCrew_.Size(); k++)
					{
						ary1_.Add(new object[] { chip.captureCrew_.ElementAt(k), chip, new sbyte[1] });
					}
				}
			}
		}

		// As the bounty list: a prisoner is chosen, then recruited or settled; soft label 19 switches the
		// right-hand column. At the base left/right check the prisoner and the first row settles the checked.
		private bool ProPrizonCrewList()
		{
			Player player = MyFormBase.apdat_.player_;
			if (processStep_ == 0)
			{
				SetSoftLabel(19, 3);
				SlipScrollControl(ary1_.Size(), 5, 24);
				object[] focus = 0 < ary1_.Size() ? (object[])ary1_.ElementAt(select_) : null;
				if (canvas_.CheckKeyPulse(0x100000) && focus != null)
				{
					value1_ = (XInt)0;
					processStep_ = 1;
				}
				else if (canvas_.CheckKeyPulse(0x100000) && 0 < ary1_.Size())
				{
					return SettlePrisoners(true);
				}
				else if (focus != null && isBase_ == 0 && (canvas_.CheckKeyRepeat(0x10000) || canvas_.CheckKeyRepeat(0x40000)))
				{
					((sbyte[])focus[2])[0] = (sbyte)(1 - ((sbyte[])focus[2])[0]);
				}
				else if (MyFormBase.apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				else if (MyFormBase.apdat_.IsPushSoftLabel(19))
				{
					value2_ = (XInt)(((int)value2_ + 1) % 3);
				}
				return true;
			}
			if (dialog_ != null)
			{
				int answer = dialog_.result_;
				dialog_ = null;
				processStep_ = 0;
				return answer == 0 ? Push(CreateFriendGoodBye()) : true;
			}
			SetSoftLabel(0, 3);
			if (canvas_.CheckKeyRepeat(0x20000) || canvas_.CheckKeyRepeat(0x80000))
			{
				value1_ = (XInt)(((int)value1_ + 1) % 2);
				return true;
			}
			if (MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				processStep_ = 0;
				return true;
			}
			if (!canvas_.CheckKeyPulse(0x100000))
			{
				return true;
			}
			object[] row = (object[])ary1_.ElementAt(select_);
			Character crew = (Character)row[0];
			if ((int)value1_ == 0)
			{
				if (!player.IsCrewAddCheck())
				{
					dialog_ = MakeDialog(Language.TranslateText("これ以上船員を増やせません\n船員と別れますか", true), BUTTONSTR_HAI_IIE);
					return Push(dialog_);
				}
				processStep_ = 0;
				if (player.GetMoney() < crew.GetPrizeFriendPrice())
				{
					MyFormBase.apdat_.eventList_[107].ExeEvent();
					return true;
				}
				if (player.GetResearchPoint(1) < crew.GetFriendMedalCost())
				{
					return Push(Player.CreateLowCostDialog(2, crew.GetFriendMedalCost()));
				}
				player.AddMoney(2, -crew.GetPrizeFriendPrice());
				player.AddResearchPoint(0, 1, -crew.GetFriendMedalCost());
				((game.map.ShipInChip)row[1]).captureCrew_.RemoveElement(crew);
				Pop();
				return Push(CreateDecideNewFriend(crew));
			}
			return SettlePrisoners(false);
		}

		// Settles the prisoner of the cursor row, or all the checked ones: each brings its bounty at the base
		// and leaves its prison and the list; the rows left keep their checks.
		private bool SettlePrisoners(bool all)
		{
			for (int i = ary1_.Size() - 1; 0 <= i; i--)
			{
				object[] row = (object[])ary1_.ElementAt(i);
				if (row != null && (all ? ((sbyte[])row[2])[0] == 0 : i == select_))
				{
					Character crew = (Character)row[0];
					if (isBase_ == 0)
					{
						MyFormBase.apdat_.player_.AddMoney(2, crew.GetPrizePrice());
					}
					((game.map.ShipInChip)row[1]).captureCrew_.RemoveElement(crew);
					ary1_.RemoveElement(row);
				}
			}
			select_ = 0;
			scrollValue_ = 0;
			camY_ = 0;
			processStep_ = 0;
			return true;
		}

		// The farewell list: the chosen crew member, after a yes, leaves the crew and the battle members (the
		// members behind it move up) and the game is saved.
		private bool ProGoodBye()
		{
			if (dialog_ != null)
			{
				int answer = dialog_.result_;
				dialog_ = null;
				if (answer != 0)
				{
					return true;
				}
				Human human = (Human)ary1_.ElementAt(select_);
				Vector crews = MyFormBase.apdat_.humans_[0];
				for (int i = 0; i < crews.Size(); i++)
				{
					Human other = (Human)crews.ElementAt(i);
					if (human.IsForce() && human.forceID_ < other.forceID_)
					{
						other.forceID_--;
					}
				}
				human.forceID_ = -1;
				crews.RemoveElement(human);
				MyFormBase.apdat_.AutoSave(this);
				return Pop();
			}
			if (canvas_.CheckKeyPulse(0x100000) && 0 < ary1_.Size())
			{
				dialog_ = MakeDialog(LT("<0>とおわかれしますか", ((Human)ary1_.ElementAt(select_)).crew_.GetName()), BUTTONSTR_HAI_IIE);
				return Push(dialog_);
			}
			return ProPlain();
		}

		// The net battle: the player's force against the opponent's crew of its rank. Without an opponent it
		// is the battle with a pirate ship.
		public static SubForm CreateNetBattle(game.NetBattleData opponent)
		{
			SubForm form = new SubForm(TYPE_NET_BATTLE);
			form.netBattleData_ = opponent;
			form.offScreen_ = new OffScreen(240, 130);
			FieldBase battle = new FieldBase();
			battle.battleTime_ = 300;
			battle.shipData_ = new ShipData();
			battle.shipData_.name_ = LT("海賊船");
			Vector force = MyFormBase.apdat_.player_.GetSearchForce(false);
			for (int i = 0; i < force.Size(); i++)
			{
				AddFighter(battle, 0, (Human)force.ElementAt(i));
			}
			data.CharModel[] models = MyFormBase.apdat_.charList_;
			for (int i = 0; i < models.Length; i++)
			{
				AddFighter(battle, 1, new Human(new Character(models[i], opponent == null ? 1 : opponent.rank_), -1));
			}
			form.netBattle_ = battle;
			return form;
		}

		private static void AddFighter(FieldBase battle, int side, Human human)
		{
			SearchFighter fighter = new SearchFighter();
			fighter.human_ = human;
			human.crew_.battleHP_ = human.crew_.GetParam(0);
			battle.force_[side].AddElement(fighter);
		}

		// The battle opens through a dark fade and lasts until its time (hundredths of a second) runs out;
		// then select shows the result: a win when the standing crew outrank the opponent's. A won net
		// battle offers the beaten crew as bounties and may raise the net rank.
		private bool ProNetBattle()
		{
			DarkFadePro();
			if (netBattle_.IsBattleState())
			{
				netBattle_.battleTime_ = System.Math.Max(0, netBattle_.battleTime_ - 3);
				return true;
			}
			if (!canvas_.CheckKeyPulse(0x100000))
			{
				return true;
			}
			int[] lv = new int[2];
			for (int side = 0; side < 2; side++)
			{
				for (int i = 0; i < netBattle_.force_[side].Size(); i++)
				{
					Crew crew = ((SearchFighter)netBattle_.force_[side].ElementAt(i)).human_.crew_;
					lv[side] += crew.IsDead() ? 0 : crew.GetLv();
				}
			}
			bool win = lv[1] < lv[0];
			object[] bonus = win ? new object[] { new int[] { 3, 1000, 0 }, new int[] { 0, 1, 1 } } : null;
			Pop();
			if (!IsNetBattle())
			{
				if (win)
				{
					((game.map.LandChip)object_).pirate_.destroy_ = 0;
				}
				return Push(CreateFriendBattleResult(win, bonus));
			}
			NetBattleManager net = MyFormBase.apdat_.player_.netManager_;
			if (!win)
			{
				net.lose_++;
				return Push(CreateNetBattleResult(false, null));
			}
			net.win_++;
			net.netBattleExp_++;
			if (NetBattleManager.RANK_UP_EXP <= net.netBattleExp_)
			{
				Push(new SubForm(TYPE_NET_RANK_UP));
			}
			Push(CreateNetBattleResult(true, bonus));
			SubForm bounty = new SubForm(TYPE_NET_BATTLE_GET_CREW);
			bounty.ary1_ = new Vector();
			for (int i = 0; i < netBattle_.force_[1].Size(); i++)
			{
				Crew crew = ((SearchFighter)netBattle_.force_[1].ElementAt(i)).human_.crew_;
				// A recruit comes aboard as a new crew member, not as the opponent's.
				crew.human_ = null;
				bounty.ary1_.Add(crew);
			}
			return Push(bounty);
		}

		// The friends of the campaign screen, read again only when asked or not read yet. The player's campaign
		// counts go to the backend record (c0, c1, ...), the friends' records are summed into friendNum_, and the
		// report is logged for the debug campaign log.
		public void ReloadFriendData(bool reload)
		{
			threadState_ = 1;
			if (!reload && ary1_ != null)
			{
				return;
			}
			system.BririlinService service = system.BririlinService.GetInstance();
			data.Campaign[] campaigns = MyFormBase.apdat_.campaignList_;
			bririlin.unity.system.GameDataRecord own = new bririlin.unity.system.GameDataRecord(0, true);
			string fields = "";
			for (int c = 0; c < campaigns.Length; c++)
			{
				own.Add("c" + c, campaigns[c].num_);
				fields += (c == 0 ? "" : ",") + "c" + c;
				campaigns[c].friendNum_ = 0;
			}
			service.ConnectGameData(own);
			Vector list = system.friend.ui.FriendData.GetInstance().CgiGetFriendList();
			ary1_ = new Vector();
			for (int i = 0; i < list.Size(); i++)
			{
				system.friend.Friend friend = (system.friend.Friend)list.ElementAt(i);
				ary1_.Add(new object[] { "ID " + friend.friendId_, friend });
				bririlin.unity.system.GameDataRecord[] rows = service.ConnectGameDataRanking(service.GetFriendId(), fields, "friendid=" + friend.friendId_, "friendid", "1", false, "ASC")[0];
				for (int c = 0; c < campaigns.Length && 0 < rows.Length; c++)
				{
					campaigns[c].friendNum_ += rows[0].GetValue("c" + c);
				}
			}
			data.CampaignLog log = new data.CampaignLog();
			log.time_ = MyFormBase.apdat_.player_.GetTime();
			log.timeZone_ = System.TimeZoneInfo.Local.StandardName;
			Vector<data.Campaign> active = MyFormBase.apdat_.player_.GetActiveCampaign();
			for (int i = 0; i < active.Size(); i++)
			{
				data.Campaign campaign = active.ElementAt(i);
				log.log_.Add(new int[] { System.Array.IndexOf(campaigns, campaign), campaign.num_, campaign.friendNum_ });
			}
			MyFormBase.apdat_.campaignLog_.Add(log);
		}

		public bool IsNetBattle()
		{
			return netBattleData_ != null;
		}

		// Event art n is "imgNN.inf", read from record 22 + n (set 2 is record 24, as the sub menu reads it).
		public void SetEvent(int no)
		{
			if (resEvent_ != null)
			{
				resEvent_.Dispose();
			}
			resEvent_ = new ResourceManager("img" + StringUtil.FormatString(no + string.Empty, 2, '0') + ".inf", "seb.inf", null, null, null, null, null);
			resEvent_.Load(RecordStore.ReadRecord(1, 22 + no), 3);
		}

		public void SetPictureBook()
		{
			ary1_ = new Vector();
			data.EnemyModel[] models = MyFormBase.apdat_.enemyModelList_;
			for (int i = 0; i < models.Length; i++)
			{
				ary1_.Add(new object[] { models[i].name_, models[i] });
			}
		}

		// The debug menu's extension: one more storey under the ship, as big as the lowest one.
		public static void AddShipInMap()
		{
			Ship ship = MyFormBase.apdat_.player_.currentShip_.GetShip();
			int n = ship.inMap_.Length;
			game.map.ShipInMap last = ship.inMap_[n - 1];
			game.map.ShipInMap[] maps = new game.map.ShipInMap[n + 1];
			System.Array.Copy(ship.inMap_, maps, n);
			maps[n] = new game.map.ShipInMap(n, last.mapchips_[0].Length, last.mapchips_.Length);
			ship.inMap_ = maps;
		}

		// Layouts ("size,dx,dy") are written for the Japanese text and stand as they are.
		public string LF(string layout)
		{
			return layout;
		}

		// How much of the view the 240-high game screen fills when the view is taller; 0 when it fills it.
		public float GetSideViewRatio()
		{
			int h = surface.GameView.gameHeight_;
			if (h <= 240)
			{
				return 0f;
			}
			return 240f / h;
		}

		private static Vector CrewHumans()
		{
			Vector ary = new Vector();
			Vector humans = MyFormBase.apdat_.humans_[0];
			for (int i = 0; i < humans.Size(); i++)
			{
				Human human = (Human)humans.ElementAt(i);
				if (human.crew_ is Character)
				{
					ary.Add(human);
				}
			}
			return ary;
		}

		private static SubForm Create(int type, object obj)
		{
			SubForm form = new SubForm(type);
			form.object_ = obj;
			return form;
		}

		// The tester's menu: a label and {the menu number ProDebug acts on}; the value-only row 57 (解析ｱｯﾌﾟ)
		// stands where the empty number 15 would be.
		private static readonly object[][] DEBUG_MENU_LIST = new object[][]
		{
			new object[] { "お金", new int[] { 0 } },
			new object[] { "研究ﾎﾟｲﾝﾄ", new int[] { 1 } },
			new object[] { "ﾒﾀﾞﾙ", new int[] { 2 } },
			new object[] { "ｱｲﾃﾑ全て+99", new int[] { 3 } },
			new object[] { "装備全て+5", new int[] { 4 } },
			new object[] { "勢力", new int[] { 5 } },
			new object[] { "ﾏｯﾌﾟﾁｯﾌﾟ全て+5", new int[] { 6 } },
			new object[] { "桟橋ﾁｯﾌﾟ全て+5", new int[] { 7 } },
			new object[] { "船の速度", new int[] { 8 } },
			new object[] { "知識を最大に", new int[] { 9 } },
			new object[] { "ｽﾀﾐﾅ最大", new int[] { 10 } },
			new object[] { "ｽﾀﾐﾅ回復", new int[] { 11 } },
			new object[] { "ｽﾀﾐﾅﾗﾝｸ", new int[] { 12 } },
			new object[] { "船を増築", new int[] { 13 } },
			new object[] { "ﾌﾞﾘﾘﾝﾎﾟｲﾝﾄ", new int[] { 14 } },
			new object[] { "解析ｱｯﾌﾟ", new int[] { 57 } },
			new object[] { "ｽﾀﾐﾅを0に", new int[] { 16 } },
			new object[] { "時間を進める", new int[] { 17 } },
			new object[] { "たまごを倉庫へ", new int[] { 18 } },
			new object[] { "全員の職業", new int[] { 19 } },
			new object[] { "商人の時間ﾘｾｯﾄ", new int[] { 20 } },
			new object[] { "全ﾊﾟﾗﾒｰﾀ+9999", new int[] { 21 } },
			new object[] { "桟橋ﾌﾞﾛｯｸ数", new int[] { 23 } },
			new object[] { "ﾏｯﾌﾟﾁｯﾌﾟ数", new int[] { 24 } },
			new object[] { "ｱｲﾃﾑ数", new int[] { 25 } },
			new object[] { "装備数", new int[] { 26 } },
			new object[] { "たまご屋にﾓﾝｽﾀｰ", new int[] { 27 } },
			new object[] { "解析ｱｲﾃﾑ追加", new int[] { 28 } },
			new object[] { "職業を全て発見", new int[] { 29 } },
			new object[] { "鍛冶経験", new int[] { 30 } },
			new object[] { "ｽｺﾞﾛｸ回数復活", new int[] { 31 } },
			new object[] { "ｽｺﾞﾛｸﾃﾞｰﾀ消去", new int[] { 32 } },
			new object[] { "定期購読", new int[] { 33 } },
			new object[] { "広告ｵﾌ", new int[] { 34 } },
			new object[] { "船増築予定+1", new int[] { 35 } },
			new object[] { "ｷｬﾝﾍﾟｰﾝ数", new int[] { 36 } },
			new object[] { "BGM", new int[] { 37 } },
			new object[] { "SE", new int[] { 38 } },
			new object[] { "ｽｺﾞﾛｸｱｲﾃﾑ", new int[] { 39 } },
			new object[] { "仲間を作成", new int[] { 40 } },
			new object[] { "海賊船を復活", new int[] { 41 } },
			new object[] { "対戦ﾗﾝｸ", new int[] { 42 } },
			new object[] { "海域ｲﾍﾞﾝﾄ回数", new int[] { 43 } },
			new object[] { "褒美の取得", new int[] { 44 } },
			new object[] { "ｲﾍﾞﾝﾄ回数", new int[] { 45 } },
			new object[] { "時間をずらす", new int[] { 46 } },
			new object[] { "難易度", new int[] { 47 } },
			new object[] { "ﾒﾀﾞﾙ購入数", new int[] { 48 } },
			new object[] { "週のﾘｾｯﾄ日", new int[] { 49 } },
			new object[] { "ｸｴｽﾄｸﾘｱ数を0に", new int[] { 50 } },
			new object[] { "ｸｴｽﾄｲﾍﾞﾝﾄ初期化", new int[] { 51 } },
			new object[] { "会話", new int[] { 52 } },
			new object[] { "画面の向き", new int[] { 53 } },
			new object[] { "+200時間", new int[] { 54 } },
			new object[] { "ｲﾍﾞﾝﾄ実行", new int[] { 55 } },
			new object[] { "待ち時間消去", new int[] { 56 } },
			new object[] { "ｷｬﾝﾍﾟｰﾝﾛｸﾞ", new int[] { 58 } },
			new object[] { "吹き出し", new int[] { 59 } },
			new object[] { "ｺｲﾝ一覧", new int[] { 60 } },
			new object[] { "ｷｬﾗ", new int[] { 61 } },
			new object[] { "褒美の表示", new int[] { 62 } },
			new object[] { "ﾁｰﾄｶｳﾝﾄﾘｾｯﾄ", new int[] { 63 } },
			new object[] { "解像度", new int[] { 64 } },
			new object[] { "BANにする", new int[] { 65 } }
		};

		public static SubForm CreateDebug() { return Create(TYPE_DEBUG, DEBUG_MENU_LIST); }
		public static SubForm CreateBuildInfo(game.map.ShipInChip building) { return Create(TYPE_BUILD_INFO, building); }
		public static SubForm CreateBuildWharfBlock(game.map.WharfArea area) { return Create(TYPE_BUILD_WHARF_BLOCK, area); }
		// A null city is the player's base.
		public static SubForm CreateCityInfo(City city) { return Create(20, city); }
		public static SubForm CreateLandSearchArea(game.map.LandChip chip) { return Create(27, chip); }
		public static SubForm CreateNetBattleEntrance(game.map.LandChip chip) { return Create(TYPE_NET_BATTLE_ENTRANCE, chip); }
		public static SubForm CreatePirateShip(game.map.LandChip chip) { return Create(TYPE_PIRATE_SHIP, chip); }
		public static SubForm CreateWharfQuest(game.map.WharfArea area) { return Create(TYPE_WHARF_QUEST, area); }
		public static SubForm CreateWharfShopSelect(game.map.WharfArea area) { return Create(TYPE_WHARF_SHOP_SELECT, area); }

		// The crew parameter screen (type 16): mode 0 a new crew member, 1 equipment, 2 items, 3 a crew
		// member followed on the map; list holds Humans and index picks the one shown.
		public SubForm CreateFriendParamDetail(int mode, Vector list, int index)
		{
			return MakeFriendParam(mode, list, index);
		}

		public SubForm CreateFriendParamNewCrew(Vector list)
		{
			return MakeFriendParam(0, list, 0);
		}

		public static SubForm CreateFriendParamPursuit(Human human)
		{
			Vector list = new Vector();
			list.Add(human);
			return MakeFriendParam(3, list, 0);
		}

		private static SubForm MakeFriendParam(int mode, Vector list, int index)
		{
			SubForm form = new SubForm(16);
			form.mode_ = mode;
			form.ary1_ = list;
			form.value1_ = (XInt)index;
			// -1 marks a new crew member, asked whether it joins the battle.
			form.humanCharaIndex_ = mode == 0 ? -1 : index;
			form.resEvent_ = new ResourceManager("face.inf", "seb.inf", null, null, null, null, null);
			return form;
		}

		public SubForm CreateFriendList()
		{
			SubForm form = new SubForm(15);
			form.ary1_ = CrewHumans();
			return form;
		}

		public SubForm CreateFriendGoodBye()
		{
			SubForm form = new SubForm(TYPE_GOOD_BYE);
			form.ary1_ = CrewHumans();
			return form;
		}

		// kind 0 lists the equipment held, 1 the items, 2 the items for a power-up.
		public SubForm CreateItemList(int kind)
		{
			SubForm form = new SubForm(29);
			form.mode_ = kind;
			form.ary1_ = new Vector();
			data.BaseDataExt[] list = kind == 0 ? (data.BaseDataExt[])MyFormBase.apdat_.equipList_ : MyFormBase.apdat_.itemList_;
			for (int i = 0; i < list.Length; i++)
			{
				if (0 < list[i].GetNum())
				{
					form.ary1_.Add(list[i]);
				}
			}
			return form;
		}

		public SubForm CreateShowPrizeTermList()
		{
			SubForm form = new SubForm(TYPE_PRIZE_TERM_LIST);
			form.ary1_ = new Vector();
			data.Prize[] prizes = MyFormBase.apdat_.prizeList_;
			for (int i = 0; i < prizes.Length; i++)
			{
				form.ary1_.Add(new object[] { prizes[i].GetName() + (prizes[i].isGet_ != 0 ? LT(" 済") : string.Empty), prizes[i] });
			}
			return form;
		}

		public SubForm CreateChatView()
		{
			SubForm form = new SubForm(TYPE_WEB);
			form.text_ = LT("チャット");
			return form;
		}

		public SubForm CreateTapjoy()
		{
			return new SubForm(TYPE_GET_TAP_JOY);
		}

		public SubForm CreateAppliEnd()
		{
			SubForm dialog = MakeDialog(LT("アプリを終了して<br>最新版に更新して下さい"));
			dialog.dialogId_ = 3;
			return dialog;
		}

		public SubForm CreateChallengeBattle(game.NetBattleData data)
		{
			SubForm form = new SubForm(TYPE_NET_BATTLE_START);
			form.netBattleData_ = data;
			return form;
		}

		// Reads the player friendId; ProNetBattleRank takes result_ and netBattleData_ from it.
		public SubForm CreateRankingBattle(string friendId)
		{
			SubForm form = new SubForm(TYPE_NET_BATTLE_DATA);
			form.text2_ = friendId;
			return form;
		}

		public SubForm CreateNetBattleData(int mode)
		{
			SubForm form = new SubForm(TYPE_NET_BATTLE_DATA);
			form.mode_ = mode;
			return form;
		}

		// args {kind, id, count} of what was got.
		public SubForm CreateGetEvent(int[] args, bool jingle, int num)
		{
			SubForm form = new SubForm(TYPE_GET_EVENT);
			form.list1_ = args;
			form.value1_ = (XInt)(jingle ? 1 : 0);
			form.value2_ = (XInt)num;
			return form;
		}

		// Talk talkNo of talkList_ by name at (x, y), its placeholders filled from rep.
		public SubForm MakeTalkForm(int talkNo, int x, int y, string rep, string name)
		{
			SubForm form = new SubForm(0, x, y);
			form.value1_ = (XInt)talkNo;
			object talk = MyFormBase.apdat_.talkList_[talkNo];
			string[] lines = talk as string[];
			form.text_ = MyFormBase.apdat_.Replace(lines != null ? string.Join("<br>", lines) : string.Empty + talk, rep);
			form.text2_ = name;
			return form;
		}
	}
}
