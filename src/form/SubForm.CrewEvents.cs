/*
 * Runs two screens of SubForm: a list of captured or bounty crew, and a dialog that announces a
 * new or changed crew member. DrawPrizonCrewList paints ary1_, whose entries are object arrays
 * with a Crew at index 0 and an sbyte flag array at index 2. A null entry at row 0 becomes a
 * summary or bulk-action row. When processStep_ is 1 it adds a choice overlay built from
 * _drawSelectBox. The Create* factories build a TYPE_DECIDE_NEW_FRIEND form and pick its message
 * with mode_ 0 to 8. InitDecideNewFriend prepares the crew, then ProDecideNewFriend runs each
 * tick, first as a timed intro and then as input handling, sharing frame_, value1_, select_ and
 * processStep_.
 */
namespace form
{
	using System;
	using ext.util;
	using bririlin.unity.secure;
	using main;
	using Assets.MonkeyScript;
	using java.lang;
	using bririlin.unity.system;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using kfw.net;
	using panel;
	using java.util;
	using surface;
	using java.util.regex;
	using data;
	using game;

	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		public const int TYPE_PRIZE_TERM_LIST = 34;

		public const int TYPE_LOGIN_BONUS = 37;

		/// <summary>
		/// Form type id that every factory below passes to the SubForm constructor.
		/// </summary>
		public const int TYPE_DECIDE_NEW_FRIEND = 39;

		public const int TYPE_QUEST_CLEAR = 41;

		public const int TYPE_VISIT_CITY_EVENT = 44;

		public const int TYPE_MEDAL_SHOP = 45;

		public const int TYPE_WHARF_BUILD_END = 48;

		public const int TYPE_WHARF_SHOP_BAR = 50;

		public const int TYPE_WHARF_QUEST = 51;

		public const int TYPE_WHARF_SMITH = 53;

		public const int TYPE_OPEN_QUEST = 54;

		public const int TYPE_GET_EVENT = 56;

		public const int TYPE_SET_SKILL = 62;

		public const int TYPE_USE_DRUG_ITEM = 64;

		public const int TYPE_PIRATE_SHIP = 81;

		public const int TYPE_WHARF_SMITH_2 = 83;

		public const int TYPE_NET_BATTLE_DATA = 87;

		public const int TYPE_NET_BATTLE_START = 89;

		public const int TYPE_NET_BATTLE_RESULT = 92;

		public const int TYPE_NET_RANK_UP = 94;

		public const int TYPE_PICTURE_BOOK = 96;

		public const int TYPE_CHECK_VERSION = 106;

		public const int TYPE_FINAL_EVO = 111;

		public const int TYPE_LOTTERY = 114;

		public const int TYPE_GET_OLD_CREW = 115;

		public const int TYPE_CHEER_CMD_LVUP = 118;

		public const int TYPE_BATTLE_OPTION = 120;

		public const int TYPE_MEDAL_HISTORY_2 = 123;

		public const int TYPE_MOVIE_STAMINA = 128;

		public const int TYPE_DEBUG_CAMPAIGN_LOG = 129;

		/// <summary>
		/// Same width as the literal 229 that DrawPrizonCrewList passes to DrawWindow.
		/// </summary>
		private const int LIST_WINDOW_W = 229;

		/// <summary>
		/// Index of the first list row drawn. camY_ holds the matching pixel offset.
		/// </summary>
		private int scrollValue_;

		/// <summary>
		/// In the list, the highlighted row. In the decide dialog, the choice 0 or 1, which
		/// ProDecideNewFriend toggles.
		/// </summary>
		private int select_;

		/// <summary>
		/// Tick counter used for the selected crew's animation frame and for switching the footer
		/// hint every 30 ticks.
		/// </summary>
		private int loopCounter_;

		/// <summary>
		/// Tick counter for timed steps, reset to 0 when a step ends.
		/// </summary>
		private int frame_;

		/// <summary>
		/// In the list it chooses the title: 0 is prison, 1 and 2 are bounty, 3 is the pickup
		/// office. In the decide dialog it chooses the message kind, 0 to 8.
		/// </summary>
		public int mode_;

		public string text_;

		/// <summary>
		/// Message lines for mode 3, which ProDecideNewFriend pages through three at a time.
		/// </summary>
		public string[] textAry_;

		public int page_;

		/// <summary>
		/// 0 is the list or the intro timer. 1 is the choice overlay or input handling.
		/// </summary>
		private int processStep_;

		/// <summary>
		/// List entries: object[] with the Crew at [0] and an sbyte[] check flag at [2]. Entries
		/// may be null.
		/// </summary>
		public java.util.Vector ary1_;

		private string eventText_;

		/// <summary>
		/// Set to 28 by InitDecideNewFriend for every mode.
		/// </summary>
		private int jingle_;

		private game.Crew crew_;

		private float camY_;




		/// <summary>
		/// Draws the crew list window, its visible rows, a footer hint, and, in processStep_ 1, an
		/// overlay for the selected crew with recruit and release or settle choices plus their
		/// price line.
		/// </summary>
		private void DrawPrizonCrewList(bririlin.unity.ui.Graphics g)
		{
			// In mode 0 the list needs a current ship, so nothing is drawn without one.
			if (this.mode_ == 0 && MyFormBase.apdat_.player_.currentShip_ == null)
			{
				return;
			}

			string s = string.Empty;
			if (this.mode_ == 0)
			{
				s = MyFormBase.LT("牢屋内の確保者  <0>/<1>人", (MyFormBase.apdat_.player_.GetPrisonCrewNum() + "\t" + MyFormBase.apdat_.player_.prizonCrewMax_));
			}
			if (this.mode_ == 1 || this.mode_ == 2)
			{
				s = bririlin.unity.util.Language.TranslateText("賞金首", true);
			}
			if (this.mode_ == 3)
			{
				s = bririlin.unity.util.Language.TranslateText("引取出張所", true);
			}
			this.DrawWindow(g, 229, 181, 0, MyFormBase.WINDOW_OFFSET_Y, s);
			g.SetColor(255, 255, 255);
			string columnHeader = string.Empty;
			// value2_ picks the right-hand column: 0 is the prize price, 1 the job master count, 2
			// the job name.
			if ((int)this.value2_ == 0)
			{
				columnHeader = bririlin.unity.util.Language.TranslateText("賞金額", true);
			}
			if ((int)this.value2_ == 1)
			{
				columnHeader = bririlin.unity.util.Language.TranslateText("ｼﾞｮﾌﾞﾏｽﾀｰ", true);
			}
			if ((int)this.value2_ == 2)
			{
				columnHeader = bririlin.unity.util.Language.TranslateText("職業", true);
			}
			if (MyFormBase.Jp())
			{
				g.DrawString(columnHeader, 169, 27);
			}
			else
			{
				g.DrawString(columnHeader, 217, 27, 0x4);
			}
			g.SetColor(191, 172, 147);
			g.DrawRect((float)10, (float)44, (float)208, (float)128);
			g.SetColor(219, 208, 196);
			g.DrawRect((float)11, (float)45, (float)206, (float)126);
			g.SetColor(246, 247, 243);
			g.FillRect((float)12, (float)46, (float)205, (float)125);
			int y = 51;
			int listX = 0;
			int listY = y + 1;
			int listWidth = 228;
			int listHeight = 114;
			// Scroll and touch areas are added only in step 0, so the list cannot scroll while the
			// overlay is open.
			if (this.processStep_ == 0)
			{
				this.AddTouchSlipScroll(g, listX, listY, listWidth, listHeight, 24, this.ary1_.Size(), 6);
				this.DrawSlipScroll(g, 221, 44, 128, this.ary1_.Size(), 6);
			}
			g.SetClip(listX, listY, listWidth, listHeight);
			string footerText = string.Empty;
			bool showChecks = this.isBase_ == 0 && MyFormBase.apdat_.player_.currentShip_ != null;
			int row = this.scrollValue_;
			// Draws up to six rows from scrollValue_, one more than fits, so a partly scrolled row
			// still shows. SetClip cuts it at the list edge.
			while (row < this.scrollValue_ + 5 + 1 && row < this.ary1_.Size())
			{
				// Row top in pixels. camY_ is the pixel scroll offset, while scrollValue_ is the
				// first row drawn. With listY at 52, row 3 and camY_ at 48, the row starts at
				// 52+72-48-2 = 74.
				y = listY + 24 * row - (int)this.camY_ - 2;
				object[] entry = (object[])this.ary1_.ElementAt(row);
				if (this.processStep_ == 0)
				{
					// The touch value for each row combines 131072 with the row index.
					FillCommandArea(g, (this.select_ == row), 16, y + 1, 196, 15, MyFormBase.Camera(131072 | row));
				}
				if (row == 0 && entry == null)
				{
					string bulkLabel = string.Empty;
					// Totals every Character entry whose flag byte is 0, which counts as checked.
					// For example, two such entries priced 1000 and 2500 show 3,500 through
					// CommaSeparate.
					if (this.isBase_ == (sbyte)0 || MyFormBase.apdat_.player_.currentShip_ == null)
					{
						int total = 0;
						int checkedCount = 0;
						for (int i = 0; i < this.ary1_.Size(); i++)
						{
							object[] listEntry = (object[])this.ary1_.ElementAt(i);
							if (listEntry != null)
							{
								Crew crew = (Crew)listEntry[0];
								if (crew is Character && ((sbyte[])listEntry[2])[0] == 0)
								{
									checkedCount++;
									total += (crew as Character).GetPrizePrice();
								}
							}
						}
						if (showChecks)
						{
							if (0 < checkedCount)
							{
								g.SetColor(128, 128, 128);
								g.DrawString(bririlin.unity.util.Language.TranslateText("ﾁｪｯｸした敵を", true), 17, y + 3);
								g.SetColor(255, 255, 255);
								g.DrawStringBold(MyFormBase.LT("<0>G清算", main.AppData.CommaSeparate(total)), 213, y + 3, Graphics.GetColorOfRGB(128, 128, 255), 0x4);
							}
							else
							{
								g.SetColor(255, 255, 255);
								g.DrawStringBold(bririlin.unity.util.Language.TranslateText("チェックされていません", true), 114, y + 3, Graphics.GetColorOfRGB(255, 128, 128), 0x2);
							}
						}
						else
						{
							g.SetColor(255, 255, 255);
							g.DrawStringBold(MyFormBase.LT("<0>Ｇ清算する", main.AppData.CommaSeparate(total)), 114, y + 3, Graphics.GetColorOfRGB(128, 128, 255), 0x2);
						}
					}
					else
					{
						// At a base with a ship, row 0 offers to move everyone to the ship instead
						// of a total.
						bulkLabel = bririlin.unity.util.Language.TranslateText("まとめて船へ", true);
						g.SetColor(255, 255, 255);
						g.DrawStringBold(bulkLabel, 114, y + 3, Graphics.GetColorOfRGB(128, 128, 255), 0x2);
					}
				}
				if (entry != null)
				{
					Crew crew = (Crew)entry[0];
					sbyte checkFlag = ((sbyte[])entry[2])[0];
					int dx = 2;
					// Clips the portrait to a 21x17 box. Only the selected row animates, using
					// loopCounter_ modulo the frame count.
					g.ClipRect(21 + dx, y, 21, 17, true);
					crew.Draw(g, 33 + dx, y + 24, 0, 5, (this.select_ != row) ? 0 : (this.loopCounter_ % MyFormBase.apdat_.resBody_.seb[5].GetMaxFrame()));
					g.PopClip();
					if (showChecks)
					{
						// The check box frame is 0 when the flag is non-zero and 1 when it is 0.
						// Its touch id is 2424832 combined with the row.
						MyFormBase.apdat_.resWindow_.DrawSeb(g, 7 + dx, y, 83, (sbyte)((checkFlag != 0) ? 0 : 1));
						if (this.processStep_ == 0)
						{
							GameView.AddTouch(g, 4, 3 + dx, y - 4, 24, 24, 2424832 | row);
						}
					}
					if (crew is Character)
					{
						MyFormBase.apdat_.resWindow_.DrawSeb(g, 45 + dx, y + 2, 7, 1);
						MyFormBase.apdat_.DrawNumImage(g, 37, (crew as Character).GetReaderLv(), 54 + dx, y + 4 + 8 - 2);
						g.SetColor(AppData.COLOR_FONT_BLACK);
						g.DrawString((crew as Character).GetAnotherName(), 62 + dx, y + 4);
						if ((int)this.value2_ == 0)
						{
							Lib.DrawMoney(g, (crew as Character).GetPrizePrice(), 203 + dx, y + 4, 0x4, 1);
						}
						else if ((int)this.value2_ == 1)
						{
							int masterCount = (crew as Character).masterJob_.Size();
							if (0 < masterCount)
							{
								int badgeX = 171;
								int badgeY = y + 4;
								MyFormBase.apdat_.resWindow_.DrawSeb(g, badgeX, badgeY, 53);
								MyFormBase.apdat_.DrawNumImage(g, 30, masterCount, badgeX + 18, badgeY, 0, 2);
							}
						}
						else if ((int)this.value2_ == 2)
						{
							g.SetColor(AppData.COLOR_FONT_BLACK);
							g.DrawString((crew as Character).GetJobName(), 203, y + 4, 0x4);
						}
					}
					if (showChecks && row == this.select_)
					{
						DrawLRArrow(g, 8, y + 4 + 4, 213, false);
					}
				}
				else if (row != 0 && entry == null)
				{
					g.SetColor(120, 120, 120);
					g.DrawRect(23, y + 1, 16, 14);
					g.SetColor(137, 137, 137);
					g.FillRect(24, y + 1 + 1, 15, 13);
					if (MyFormBase.Jp())
					{
						g.SetColor(255, 255, 255);
						g.DrawString("空", 26, y + 1 + 2);
					}
					else
					{
						g.SetColor(120, 120, 120);
						g.DrawString(MyFormBase.LT("空"), 42, y + 1 + 2);
					}
				}
				// One-pixel separator under each 24 px row.
				g.SetColor(241, 232, 216);
				g.FillRect(12, y + 18, 205, 1);
				row++;
			}
			g.ClearClip();
			MyFormBase.DrawMiniBox(g, 8, 177, 214);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			string hintText;
			if (0 < StringEx.Length(footerText))
			{
				g.DrawString2(footerText, 114, 181, 0x2);
			}
			else
			{
				// Switches between the two hints every 30 ticks: ticks 0 to 29 show the second
				// text, ticks 30 to 59 the first.
				hintText = ((this.loopCounter_ / 30 % 2 != 0) ? bririlin.unity.util.Language.TranslateText("拠点に戻ると賞金が受け取れます", true) : bririlin.unity.util.Language.TranslateText("仲間にするか逃がすか決めてください", true));
				g.DrawString((this.isBase_ != 0 && MyFormBase.apdat_.player_.currentShip_ != null) ? hintText : bririlin.unity.util.Language.TranslateText("仲間にするか引き渡すか決めて下さい", true), 114, 181, 0x2);
			}
			// Overlay for the selected entry, drawn over a full-screen alpha fill with the origin
			// centred.
			if (this.processStep_ == 1)
			{
				g.SetOrigin(0, 0);
				MyFormBase.FillFullAlpha(g);
				global::ext.util.Lib.SetCenterOrigin(g);
				// offsetY lifts the overlay 20 px, and its absolute value is added back to heights
				// and gaps. For example, the band starts at y 91 with height 73.
				int offsetY = -20;
				MyFormBase.apdat_.DrawSubBox(g, 24, 81 + offsetY, 193, 26);
				// select_ must point at a non-null entry holding a Character, because selectedEntry[0]
				// and masterJob_ are used without checks.
				object[] selectedEntry = (object[])this.ary1_.ElementAt(this.select_);
				Crew selectedCrew = (Crew)selectedEntry[0];
				g.SetColor(255, 255, 255);
				g.DrawString(selectedCrew.GetName(), 120, 89 + offsetY, 0x2);
				int bandX = 0;
				int bandY = 111 + offsetY;
				int bandWidth = 240;
				int bandHeight = 53 + JMath.Abs(offsetY);
				global::ext.util.Lib.FillGradationRectV(g, bandX, bandY, bandWidth, bandHeight, global::ext.util.Lib.GetColorOfRGB(247, 218, 114), global::ext.util.Lib.GetColorOfRGB(255, 253, 201), 2);
				g.SetColor(214, 152, 41);
				g.FillRect(bandX, bandY, bandWidth, 1);
				g.FillRect(bandX, bandY + bandHeight, bandWidth, 1);
				MyFormBase.apdat_.jobList_[0].DrawSample(g, 0, 37, 159, 5, 0);
				MyFormBase.apdat_.jobList_[0].DrawSample(g, 0, 87, 159, 6, 0);
				selectedCrew.Draw(g, 62, 153, 0, 50, 0);
				data.Balloon.DrawFukidashi(g, 21, 62, 134);
				int masterCount = (selectedCrew as Character).masterJob_.Size();
				if (0 < masterCount)
				{
					int badgeX = 26;
					int badgeY = 118 + offsetY;
					int shiftX = 0;
					if (!MyFormBase.Jp())
					{
						shiftX = -10;
					}
					MyFormBase.apdat_.resWindow_.DrawSeb(g, badgeX + shiftX, badgeY, 92);
					// Elements 6 and 7 of the badge sprite give the offset where the master count
					// number is placed.
					int[] sprite = MyFormBase.apdat_.resWindow_.seb[92].GetSprite(0, 1);
					if (AppData.isKO())
					{
						// Korean text moves the number up by one pixel.
						badgeY--;
					}
					MyFormBase.apdat_.DrawNumImage(g, 30, masterCount, badgeX - ((!MyFormBase.Jp()) ? 10 : 0) + sprite[6] + 1, badgeY + sprite[7] + 2, 0, 2);
				}
				// With offsetY -20, the first button sits at 115-20+5 = 100 and the second at
				// 100+23+10 = 133.
				int buttonY = 115 + offsetY + JMath.Abs(offsetY) / 4;
				for (int j = 0; j < 2; j++)
				{
					// The second button releases the crew at a base and settles its bounty
					// elsewhere.
					string secondLabel = (this.isBase_ != 0) ? bririlin.unity.util.Language.TranslateText("逃がす", true) : bririlin.unity.util.Language.TranslateText("清算する", true);
					// value1_ marks the highlighted button. Each button's touch value is 917504
					// combined with its index.
					this._drawSelectBox(g, (j != 0) ? secondLabel : bririlin.unity.util.Language.TranslateText("仲間にひきこむ", true), 106, buttonY, j == (int)this.value1_, MyFormBase.Slist(917504 | j, 0));
					buttonY += 23 + JMath.Abs(offsetY) / 2;
				}
				MyFormBase.apdat_.DrawSubBox(g, 2, 168, 236, 26);
				g.SetColor(255, 255, 255);
				// Shows the recruit cost when the first button is highlighted or at a base.
				// Otherwise it shows the settle price.
				if ((int)this.value1_ == 0 || this.isBase_ == (sbyte)1)
				{
					Character character = (Character)selectedCrew;
					int friendMedalCost = character.GetFriendMedalCost();
					long prizeFriendPrice = character.GetPrizeFriendPrice();
					if (0 < friendMedalCost)
					{
						string priceText = MyFormBase.LT("<0>Ｇと", main.AppData.CommaSeparate(prizeFriendPrice));
						string suffixText = bririlin.unity.util.Language.TranslateText("で「仲間」にします", true);
						int priceWidth = g.GetFont(null).StringWidth(priceText);
						int suffixWidth = g.GetFont(null).StringWidth(suffixText);
						int medalWidth = 18 + Lib.GetNumWidth(friendMedalCost) * 8;
						// Centres the whole run at x 120. With priceWidth 60, GetNumWidth 2
						// (medalWidth 34) and suffixWidth 80, the run is 178 px wide and starts at
						// 120-89 = 31.
						int drawX = 120 - (priceWidth + 2 + medalWidth + 2 + suffixWidth) / 2;
						g.DrawString(priceText, drawX, 176);
						drawX += priceWidth + 2;
						MyFormBase.apdat_.resCom_.DrawSeb(g, drawX, 174, 44, 1);
						drawX += 18;
						MyFormBase.apdat_.DrawNumImage(g, 30, friendMedalCost, drawX, 177);
						drawX += Lib.GetNumWidth(friendMedalCost) * 8 + 2;
						g.DrawString(suffixText, drawX, 176);
					}
					else
					{
						g.DrawString2(MyFormBase.LT("<0>Ｇで「仲間」にします", main.AppData.CommaSeparate(prizeFriendPrice)), (float)120, (float)176, 0x2);
					}
				}
				else
				{
					g.DrawString2(MyFormBase.LT("<0>Ｇで「<co=255,25,25>清算</co>」します", main.AppData.CommaSeparate((selectedCrew as Character).GetPrizePrice())), 120, 176, 0x2);
				}
				DrawJobExSkillBox(g, (Character)selectedCrew, 14, 198);
			}
		}

		/// <summary>
		/// Draws a 101x21 framed button that swaps fill and text colours when selected, and
		/// registers a touch area with touchValue. Japanese text is centred at left+51. Other
		/// languages go through TextLayout in a 92x18 box.
		/// </summary>
		private void _drawSelectBox(bririlin.unity.ui.Graphics g, string s, int x, int y, bool select, int[] touchValue)
		{
			int left = x;
			int top = y;
			g.SetColor(56, 115, 227);
			g.DrawRect(left, top, 101, 21);
			g.SetColor(129, 166, 237);
			g.DrawRect(left + 1, top + 1, 99, 19);
			g.SetColor((!select) ? Graphics.GetColorOfRGB(64, 83, 153) : Graphics.GetColorOfRGB(225, 244, 254));
			g.FillRect(left + 2, top + 2, 98, 18);
			FillCommandArea(g, select, left + 4, top + 3, 94, 16, touchValue);
			g.SetColor((!select) ? Graphics.GetColorOfRGB(255, 255, 255) : Graphics.GetColorOfRGB(9, 48, 96));
			if (MyFormBase.Jp())
			{
				g.DrawString(s, left + 51, top + 5, 0x2);
			}
			else
			{
				TextLayout.Draw(g, s, left + 5, top + 2, 92, 18, (!select) ? Graphics.GetColorOfRGB(255, 255, 255) : Graphics.GetColorOfRGB(9, 48, 96), 0, 34);
			}
		}

		/// <summary>
		/// Mode 7 rename notice. The old and new names are joined by a tab to fill &lt;0&gt; and
		/// &lt;1&gt;.
		/// </summary>
		private static SubForm CreateNameChange(Crew crew, string old, string now)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.mode_ = 7;
			string format = bririlin.unity.util.Language.TranslateText("<0>は<br><1>に<br>改名しました", true);
			subForm.eventText_ = bririlin.unity.util.StringUtil.Replace(format, old + "\t" + now);
			subForm.crew_ = crew;
			return subForm;
		}

		/// <summary>
		/// Mode 6 notice for the farm limit rising from old to now.
		/// </summary>
		private static SubForm CreateFarmSizeUp(int old, int now)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.mode_ = 6;
			string format = bririlin.unity.util.Language.TranslateText("牧場の最大数が<br><0> ⇒ <1>に<br>なりました", true);
			subForm.eventText_ = bririlin.unity.util.StringUtil.Replace(format, old + "\t" + now);
			// Shows the first crew of GetSearchForce(false), so that list must not be empty.
			subForm.crew_ = ((Human)MyFormBase.apdat_.player_.GetSearchForce(false).ElementAt(0)).crew_;
			return subForm;
		}

		/// <summary>
		/// Mode 5 notice for the item limit. It uses the first search-force crew, so that list must
		/// not be empty.
		/// </summary>
		public static SubForm CreateItemMaxAdd(int old, int now)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.mode_ = 5;
			string format = bririlin.unity.util.Language.TranslateText("アイテムや装備の所持最大数が<br><0>個 ⇒ <1>個に<br>なりました", true);
			subForm.eventText_ = bririlin.unity.util.StringUtil.Replace(format, old + "\t" + now);
			subForm.crew_ = ((Human)MyFormBase.apdat_.player_.GetSearchForce(false).ElementAt(0)).crew_;
			return subForm;
		}

		/// <summary>
		/// Mode 4 notice for a changed special skill. crew_ must be a Character, because
		/// GetJobExplain is called through a cast.
		/// </summary>
		public static SubForm CreateChangeSkill(Crew crew)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.crew_ = crew;
			string format = bririlin.unity.util.Language.TranslateText("特殊技能が<br><0>に<br>なりました", true);
			string jobExplain = (crew as Character).GetJobExplain();
			// Strips colour tags, so "<co=255,25,25>Fire</co>" becomes "Fire".
			jobExplain = System.Text.RegularExpressions.Regex.Replace(jobExplain, "(<co=[0-9a-fA-F,]+>|</co>)", string.Empty);
			subForm.eventText_ = bririlin.unity.util.StringUtil.Replace(format, jobExplain);
			subForm.mode_ = 4;
			return subForm;
		}

		public static SubForm CreateStarUp(Crew crew)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.crew_ = crew;
			// Mode 2 star-up notice built from event message 12 and the crew name.
			subForm.eventText_ = bririlin.unity.util.StringUtil.Replace(MyFormBase.apdat_.evMessageList_[12], crew.GetName());
			subForm.mode_ = 2;
			return subForm;
		}

		public static SubForm CreateJobChange(Crew crew, int oldJobID)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.crew_ = crew;
			// Fills event message 8 with three tab-joined values: the name, the old job name and
			// the current job name.
			string str = crew.GetName() + "\t" + MyFormBase.apdat_.jobList_[oldJobID].name_ + "\t" + crew.GetJobName();
			subForm.eventText_ = bririlin.unity.util.StringUtil.Replace(MyFormBase.apdat_.evMessageList_[8], str);
			subForm.mode_ = 1;
			return subForm;
		}

		/// <summary>
		/// Mode 3. The message is split at &lt;br&gt; into textAry_ lines, and the crew's master
		/// job list is cleared as soon as the form is created.
		/// </summary>
		public static SubForm CreateAllJobMaster(Crew crew)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.crew_ = crew;
			string text = bririlin.unity.util.StringUtil.Replace(MyFormBase.apdat_.evMessageList_[13], crew.GetName());
			text = bririlin.unity.util.StringUtil.Replace(text, "<br>", "\n");
			subForm.textAry_ = bririlin.unity.util.StringUtil.Split(text, "\n");
			subForm.mode_ = 3;
			(crew as Character).masterJob_.RemoveAllElements();
			return subForm;
		}

		/// <summary>
		/// Mode 0 adds a newly recruited crew member. Mode 8 recovers an old crew member.
		/// </summary>
		public static SubForm CreateDecideNewFriend(Crew crew)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.crew_ = crew;
			subForm.mode_ = 0;
			return subForm;
		}

		public static SubForm CreateDecideGetOldFriend(Crew crew)
		{
			SubForm subForm = new SubForm(TYPE_DECIDE_NEW_FRIEND);
			subForm.crew_ = crew;
			subForm.mode_ = 8;
			return subForm;
		}

		/// <summary>
		/// Prepares crew_ before the dialog shows. Modes 0 and 8 add it to the wharf, reset its net
		/// battle fields, give it a name if it has none, and pick a random naming hint. Every mode
		/// then sets the event and jingle.
		/// </summary>
		private void InitDecideNewFriend()
		{
			if (this.mode_ == 0 || this.mode_ == 8)
			{
				MyFormBase.apdat_.player_.AddWharfCrew(this.crew_);
				if (this.crew_ is Character)
				{
					Character human = (Character)this.crew_;
					human.isNetBattler_ = (sbyte)1;
					human.netBattleAddParam_ = null;
					human.netBattleTeamName_ = string.Empty;
					human.netEquip_ = null;
					// An empty name is generated: last then first name in Japanese, first then
					// last name with a space otherwise.
					if (human.GetName() == null || StringEx.Length(human.GetName()) <= 0)
					{
						if (MyFormBase.Jp())
						{
							human.SetName(NameData.CreateLastName(human.gender_) + NameData.CreateFirstName(human.gender_));
						}
						else
						{
							human.SetName(NameData.CreateFirstName(human.gender_) + " " + NameData.CreateLastName(human.gender_));
						}
					}
					human.GetJob().find_ = 0;
					// Equipment in slot 1 is removed unless the crew has skill 28 set.
					if (human.GetSetSkill(28) == null && human.GetEquip(1) != null)
					{
						human.Equip(1, null);
					}
					// Clears find_ on the job and on every equipped item.
					for (int i = 0; i < data.EquipData.classList.Length; i++)
					{
						EquipData equip = human.GetEquip(i);
						if (equip != null)
						{
							equip.find_ = 0;
						}
					}
				}
				// Only new recruits lose levels. The level is divided by 3, capped at GetLvMax()/3
				// and raised to at least 1. For example, lv 40 with max 99 gives 13, and lv 2
				// gives 0, which becomes 1. exp is then reset to match the new level.
				if (this.mode_ == 0)
				{
					Crew crew = this.crew_;
					crew.lv_ = (XInt)((int)crew.lv_ / 3);
					if (this.crew_.GetLvMax() / 3 < (int)this.crew_.lv_)
					{
						this.crew_.lv_ = (XInt)(this.crew_.GetLvMax() / 3);
					}
					if ((int)this.crew_.lv_ < 1)
					{
						this.crew_.lv_ = (XInt)1;
					}
					this.crew_.exp_ = (XInt)this.crew_.GetLvExp((int)this.crew_.lv_);
				}
				// HP and SP are refilled to params 0 and 1.
				this.crew_.battleHP_ = (XInt)this.crew_.GetParam(0);
				this.crew_.battleSP_ = (XInt)this.crew_.GetParam(1);
				string[] array = new string[]
				{
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きなｱﾆﾒｷｬﾗの名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きな漫画ｷｬﾗの名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きなｱｲﾄﾞﾙの名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きな作家の名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きな芸能人の名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きな有名人の名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きな歌手の名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番目に好きな選手の名前", true),
					bririlin.unity.util.Language.TranslateText("例:<0>番の友達の名前", true),
					bririlin.unity.util.Language.TranslateText("例:最近会わない知り合いの名前", true),
					bririlin.unity.util.Language.TranslateText("例:幼なじみの友達の名前", true),
					bririlin.unity.util.Language.TranslateText("例:兄弟・姉妹・家族の名前", true),
					bririlin.unity.util.Language.TranslateText("例:学校のクラスメイトの名前", true),
					bririlin.unity.util.Language.TranslateText("例:あこがれの名前", true),
					bririlin.unity.util.Language.TranslateText("例:子供につけたい名前", true)
				};
				this.text_ = array[global::ext.util.Lib.Random(array.Length)];
				// Fills <0> in the chosen hint with Random(5)+1.
				this.text_ = bririlin.unity.util.StringUtil.Replace(this.text_, string.Empty + (global::ext.util.Lib.Random(5) + 1));
			}
			this.SetEvent(0);
			this.jingle_ = 28;
		}

		/// <summary>
		/// Per-tick handler. It returns true to keep the dialog open, or the result of base.Pop()
		/// to close it.
		/// </summary>
		private bool ProDecideNewFriend()
		{
			this.formMan_.DrawAllForms();
			if (this.processStep_ == 0)
			{
				// Intro timer. value1_ goes from 0 to 1 after 21 ticks, 1 to 2 after 6, 2 to 3
				// after 11, and after 3 more ticks step 1 begins, 41 ticks in all.
				if ((int)this.value1_ == 0)
				{
					this.frame_++;
					if (20 < this.frame_)
					{
						this.frame_ = 0;
						this.value1_ = (XInt)1;
					}
				}
				else if ((int)this.value1_ == 1)
				{
					this.frame_++;
					if (5 < this.frame_)
					{
						this.frame_ = 0;
						this.value1_ = (XInt)2;
					}
				}
				else if ((int)this.value1_ == 2)
				{
					this.frame_++;
					if (10 < this.frame_)
					{
						this.frame_ = 0;
						this.value1_ = (XInt)3;
					}
				}
				else if ((int)this.value1_ == 3)
				{
					this.frame_++;
					if (2 < this.frame_)
					{
						// frame_ is not reset here, so it enters step 1 at 3. Modes 1 to 7 then
						// need 15 more ticks before passing the 17-tick wait.
						this.loopCounter_ = 0;
						this.processStep_ = 1;
					}
				}
			}
			else if (this.processStep_ == 1)
			{
				if (this.mode_ == 0 || this.mode_ == 8)
				{
					if (this.canvas_.CheckKeyRepeat(131072) || this.canvas_.CheckKeyRepeat(524288))
					{
						// Both keys flip the choice between 0 and 1. For example, (1+1+2)%2 = 0.
						this.select_ = (this.select_ + 1 + 2) % 2;
					}
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						bririlin.unity.system.BririlinBase bririlinBase;

						if (this.select_ == 0)
						{
							if (this.mode_ == 0)
							{
								// Mode 0 saves, then pushes the parameter form for the crew's
								// human. Event 123 starts when it has not run yet, a ship exists
								// and the crew count has reached its maximum.
								global::java.util.Vector vector = new global::java.util.Vector();
								vector.AddElement(this.crew_.human_);
								MyFormBase.apdat_.AutoSave(this);
								base.Push(CreateFriendParamNewCrew(vector));
								if (!MyFormBase.apdat_.eventList_[123].CheckEvent() && MyFormBase.apdat_.player_.currentShip_ != null && MyFormBase.apdat_.player_.GetCrewMax() <= MyFormBase.apdat_.player_.GetCrewNum())
								{
									MyFormBase.apdat_.StartEvent(123);
								}
							}
							else
							{
								Character character = (Character)(object)this.crew_;

								// Mode 8 pays GetOldCrewCost by adding its negative to research
								// point slot 0,1. It then logs the spend, removes the crew from
								// takeCrews_ and saves.
								MyFormBase.apdat_.player_.AddResearchPoint(0, 1, -character.GetOldCrewCost());
								Assets.MonkeyScript.MonkeyGameLog.SendPlayerCoinData(0 + string.Empty, character.GetOldCrewCost() + string.Empty, MyFormBase.apdat_.GetMedal() + string.Empty, "subDECIDE_NEW_FRIEND_SELECT", "2");
								MyFormBase.apdat_.player_.takeCrews_.RemoveElement(character);
								bririlinBase = BririlinBase.GetInstance();
								bririlinBase.AccessCounter(0, "oldcrew");
								MyFormBase.apdat_.AutoSave(this);
							}
							return base.Pop();
						}
						else
						{
							// The second choice opens a name entry panel and returns true, so the
							// dialog stays open for another choice.
							string s = bririlin.unity.util.Language.TranslateText("仲間の名前", true);
							string currentName = this.crew_.GetName();
							MainPanel panel = new MainPanel(s, currentName, (int)(6 * 2));
							panel.Show(this.canvas_, delegate (string name)
							{
								// A null name leaves the name unchanged. A name containing a
								// banned word pushes a message and is not applied.
								if (name != null)
								{
									StreamingData streamingData = StreamingData.GetInstance();
									if (streamingData.CheckIfHaveBanWord(name))
									{
										base.Push("不可使用禁用词，请重试");
									}
									else
									{
										this.crew_.SetName(name);
									}
								}
							});
							return true;
						}
					}
				}
				else if (this.mode_ == 1 || this.mode_ == 2 || this.mode_ == 3 || this.mode_ == 4 || this.mode_ == 5 || this.mode_ == 6 || this.mode_ == 7)
				{
					this.frame_++;
					if (17 < this.frame_)
					{
						// Modes 1 to 7 close on the confirm key or soft label 3, once the 17-tick
						// wait has passed.
						if (this.canvas_.CheckKeyPulse(1048576) || MyFormBase.apdat_.IsPushSoftLabel(3))
						{
							if (this.mode_ == 3)
							{
								// Mode 3 shows three lines per page. With 6 lines, the first press
								// moves to page 1 and stays open, and the second press reaches
								// page 2 and closes.
								this.page_++;
								if (this.page_ < this.textAry_.Length / 3)
								{
									this.frame_ = 0;
									return true;
								}
								return base.Pop();
							}
							else
							{
								return base.Pop();
							}
						}
					}
				}
			}
			return true;
		}
	}
}
