/*
 * Draws a debug-only screen: it returns at once unless Config.DEBUG is set, then clears a 240 by
 * 240 area centred on the origin. The field processStep_ picks the page: a top menu read from
 * object_, lists taken from ary1_ or from the item, equipment, monster, element, campaign, medal
 * and coin tables, a crew builder driven by list1_, time pages, a prize preview, or a connecting
 * message. Most list pages share one layout: a scroll bar, up to 11 rows from scrollValue_, 15
 * pixels apart from y 20, a name at x 20, a value right-aligned at x 240, and an arrow beside the
 * row equal to select_ or focus_. The fields value1_ to value11_, list1_ and the lists are only
 * read here, so the code that sets them must keep them within the tables they index. Arrow and
 * confirm touch areas are registered on every call, whatever the page.
 */
using System;
using ext.util;
using form;
using java.lang;
using java.util;
using bririlin.common.cfg;
using bririlin.unity.secure;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using game;
using system;
using system.coin;
using system.coin.ui;
using main;
using UnityEngine;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Only paints: it reads player, table and selection state and changes none of it, except
		/// that the prize page rebuilds ary3_ each time it runs.
		/// </summary>
		private void DrawDebug(bririlin.unity.ui.Graphics g)
		{
			// When debug is off nothing is drawn and no touch areas are added, because this return
			// also skips the registration at the end.
			if (!Config.DEBUG)
			{
				return;
			}
			// The origin is set and the area filled black before any page, so every page draws
			// over a cleared 240 by 240 area.
			Lib.SetCenterOrigin(g);
			g.SetColor(0, 0, 0);
			g.FillRect(0f, 0f, 240f, 240f);
			if (processStep_ == 0)
			{
				// Each top-menu entry is a pair: a label string, and an int array whose first
				// value is the kind that picks how the right-hand value is shown.
				object[][] entries = (object[][])object_;
				// The scroll bar gets the last index as its maximum and a page size of 11,
				// matching the row loop below.
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, entries.Length - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				// At most 11 rows are drawn, starting at scrollValue_ and stopping at the end of
				// the list, so with scrollValue_ 5 and 8 entries only rows 5 to 7 appear.
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < entries.Length; row++)
				{
					// line counts drawn rows rather than list indexes, so the first visible row is
					// always at y 20 and the third at 20 + 2 * 15 = 50.
					int y = top + line * 15;
					object[] entry = entries[row];
					string label = (string)entry[0];
					int kind = ((int[])entry[1])[0];
					g.DrawString(label, 20f, y);
					if (kind == 0)
					{
						// Alignment argument 4 is used for every right-hand value and places it
						// against x 240; money is given thousands separators by CommaSeparate.
						g.DrawString("← " + main.AppData.CommaSeparate(apdat_.player_.GetMoney()) + "G →", 240f, y, 4);
					}
					else if (kind == 1)
					{
						g.DrawString("← " + apdat_.player_.GetResearchPoint(0) + "個 →", 240f, y, 4);
					}
					else if (kind == 2)
					{
						// One string shows research point 1 and medalBank_ together.
						g.DrawString("← " + apdat_.player_.GetResearchPoint(1) + "枚/ﾊﾞﾝｸ " + apdat_.player_.medalBank_ + "枚→", 240f, y, 4);
					}
					else if (kind == 5)
					{
						g.DrawString("← " + apdat_.player_.GetWorldPow() + "人 →", 240f, y, 4);
					}
					else if (kind == 8)
					{
						g.DrawString("← " + apdat_.player_.shipAddSpeed_ + " →", 240f, y, 4);
					}
					else if (kind == 10)
					{
						g.DrawString("← " + apdat_.player_.GetStaminaMax() + " →", 240f, y, 4);
					}
					else if (kind == 11)
					{
						// Any non-zero DEBUG_STAMINA_MODE shows the first label, and zero shows
						// the second.
						g.DrawString("← " + ((DEBUG_STAMINA_MODE != 0) ? "急速" : "普通") + " →", 240f, y, 4);
					}
					else if (kind == 12)
					{
						g.DrawString("← " + apdat_.player_.GetStaminaRank() + " →", 240f, y, 4);
					}
					else if (kind == 14)
					{
						g.DrawString("← " + apdat_.player_.GetBririlinPoint() + " →", 240f, y, 4);
					}
					else if (kind == 17)
					{
						g.DrawString(value1_ + "分", 240f, y, 4);
					}
					else if (kind == 18)
					{
						g.DrawString("ランク " + ((int)value2_ + 1), 240f, y, 4);
					}
					else if (kind == 19)
					{
						// value3_ indexes jobList_ directly, so it must lie between 0 and the
						// table length minus one.
						g.DrawString("←" + apdat_.jobList_[(int)value3_].name_ + "→", 240f, y, 4);
					}
					else if (kind == 30)
					{
						g.DrawString("←" + apdat_.player_.smithCountExp_ + "→", 240f, y, 4);
					}
					else if (kind == 33)
					{
						// Both subscription lines index DEBUG_SUBSCRIPTION_LIST, one with the
						// subscription mode and one with the ad mode, so both modes must stay
						// inside that list.
						g.DrawString("←" + cfg.MyConfig.DEBUG_SUBSCRIPTION_LIST[cfg.MyConfig.DEBUG_SUBSCRIPTION_MODE] + "→", 240f, y, 4);
					}
					else if (kind == 34)
					{
						g.DrawString("←" + cfg.MyConfig.DEBUG_SUBSCRIPTION_LIST[cfg.MyConfig.DEBUG_AD_OFF_MODE] + "→", 240f, y, 4);
					}
					else if (kind == 37)
					{
						// The position value5_ (value6_ for effects) maps through AppData.BGM or
						// AppData.SE to a sound index, and the row shows that sound's name and a
						// one-based position: value5_ 0 with 12 BGM entries reads 1/12.
						g.DrawString("←" + apdat_.resSound_.sound[AppData.BGM[(int)value5_]].GetName() + " " + ((int)value5_ + 1) + "/" + AppData.BGM.Length + "→", 240f, y, 4);
					}
					else if (kind == 38)
					{
						g.DrawString("←" + apdat_.resSound_.sound[AppData.SE[(int)value6_]].GetName() + " " + ((int)value6_ + 1) + "/" + AppData.SE.Length + "→", 240f, y, 4);
					}
					else if (kind == 42)
					{
						g.DrawString("←" + apdat_.player_.netManager_.netBattleRank_ + "→", 240f, y, 4);
					}
					else if (kind == 47)
					{
						string[] difficulties = new string[]
						{
							"ノーマル",
							"ハード",
							"ナイトメア"
						};
						// value7_ picks one of three labels, so only 0, 1 and 2 are valid.
						g.DrawString("←" + difficulties[(int)value7_] + "→", 240f, y, 4);
					}
					else if (kind == 52)
					{
						g.DrawString("← [" + value8_ + "] →", 240f, y, 4);
					}
					else if (kind == 53)
					{
						// This row and the next read saved system slots directly: int slot 11, and
						// long slot 5 formatted as a time.
						g.DrawString("← " + apdat_.sysSave_.ints[11] + " →", 240f, y, 4);
					}
					else if (kind == 56)
					{
						g.DrawString(Lib.GetTimeStr(apdat_.sysSave_.lngs[5]), 240f, y, 4);
					}
					else if (kind == 57)
					{
						g.DrawString(apdat_.player_.GetAnalysisUp(), 240f, y, 4);
					}
					else if (kind == 58)
					{
						g.DrawString(apdat_.campaignLog_.Count + "件", 240f, y, 4);
					}
					else if (kind == 59)
					{
						int lastBalloon = apdat_.fukidashiList_.Length - 1;
						// The balloon row shows value9_ against the last valid index and draws
						// that balloon at x 210, shifted down by top; the colour is set back to
						// white so later rows are drawn in white.
						g.DrawString(value9_.ToString() + "/" + lastBalloon, 150f, y, 4);
						data.Balloon.DrawFukidashi(g, (int)value9_, 210, y + top);
						g.SetColor(255, 255, 255);
					}
					else if (kind == 61)
					{
						int lastChar = apdat_.charList_.Length - 1;
						// value10_ must be a valid charList_ index; the row shows it against the
						// last index, then draws that character's sprite and its anotherName_.
						string anotherName = apdat_.charList_[(int)value10_].anotherName_;
						g.DrawString(value10_.ToString() + "/" + lastChar, 100f, y, 4);
						apdat_.charList_[(int)value10_].Draw(g, 225f, y + 12, 58, 0);
						g.DrawString(anotherName, 200f, y, 4);
					}
					else if (kind == 62)
					{
						int lastPrize = apdat_.prizeList_.Length - 1;
						// This row shows only the prize index; page 18 previews the reward of the
						// same value11_.
						g.DrawString(value11_.ToString() + "/" + lastPrize, 100f, y, 4);
					}
					else if (kind == 63)
					{
						BririlinService bririlinService = BririlinService.GetInstance();
						g.DrawString(bririlinService.GetCheatCount() + "回", 240f, y, 4);
					}
					else if (kind == 64)
					{
						g.DrawString(string.Empty + app_.GetResolutionScaleRatio(), 240f, y, 4);
					}
					else if (kind == 65)
					{
						bririlin.unity.system.BririlinBase bririlinBase = bririlin.unity.system.BririlinBase.GetInstance();
						g.DrawString(bririlinBase.GetFriendId() + "   BAN:" + apdat_.ban_.Get(), 240f, y, 4);
					}
					// The top menu marks its row with select_, while every other page uses focus_.
					if (select_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 1)
			{
				// On this page ary1_ holds WharfBlock objects, and each row shows a name and the
				// count from GetNum.
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, ary1_.Size() - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < ary1_.Size(); row++)
				{
					int y = top + line * 15;
					WharfBlock wharfBlock = (WharfBlock)ary1_.ElementAt(row);
					g.DrawString(wharfBlock.name_, 20f, y);
					g.DrawString("← " + wharfBlock.GetNum() + " →", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 2)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, this.ary1_.Size() - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < this.ary1_.Size(); row++)
				{
					int y = top + line * 15;
					// The layout matches page 1, but here ary1_ is cast to ShipInChipModel, so it
					// must hold that type whenever this page is shown.
					ShipInChipModel shipInChipModel = (ShipInChipModel)this.ary1_.ElementAt(row);
					g.DrawString(shipInChipModel.name_, 20f, y);
					g.DrawString("← " + shipInChipModel.GetNum() + " →", 240f, y, 4);
					if (this.focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 3 || processStep_ == 4)
			{
				// Pages 3 and 4 share code: 3 lists items and 4 lists equipment, both read through
				// BaseDataExt.
				BaseDataExt[] dataList;
				if (processStep_ == 3)
				{
					dataList = apdat_.itemList_;
				}
				else
				{
					dataList = apdat_.equipList_;
				}
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, dataList.Length - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < dataList.Length; row++)
				{
					int y = top + line * 15;
					BaseDataExt baseDataExt = dataList[row];
					g.DrawString(baseDataExt.GetName(), 20f, y);
					g.DrawString("← " + baseDataExt.GetNum() + " →", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 5)
			{
				// This page shows 8 rows instead of 11, and the scroll bar uses the same page
				// size.
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, apdat_.enemyModelList_.Length - 1, 8);
				g.SetColor(255, 255, 255);
				// The evolution stage comes from the level in value1_: 0 below 25, 1 from 25, and
				// 2 from 50 up; the second test runs after the first, so it wins
				// when both hold.
				int evolution = 0;
				if (25 <= (int)value1_)
				{
					evolution = 1;
				}
				if (50 <= (int)value1_)
				{
					evolution = 2;
				}
				g.DrawString("← Lv" + value1_ + " 進化" + evolution + "→", 120f, 2f, 2);
				int line = 0;
				int top = 20;
				for (int row = this.scrollValue_; row < this.scrollValue_ + 8 && row < apdat_.enemyModelList_.Length; row++)
				{
					int y = top + line * 15;
					EnemyModel enemyModel = apdat_.enemyModelList_[row];
					g.DrawString("ID" + (enemyModel.sortID_ + 1) + ":" + enemyModel.name_, 20f, y);
					g.DrawString(EnemyModel.SIZE_STR[enemyModel.size_], 240f, y, 4);
					if (this.focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
				// All three boxes describe the focused monster, offset by box index times
				// 50, so focus_ must be a valid enemyModelList_ index.
				for (int box = 0; box < 3; box++)
				{
					EnemyModel focusModel = apdat_.enemyModelList_[this.focus_];
					this.DrawDebugEggShopBox(g, focusModel, 45 + box * 50, 160, box);
				}
			}
			else if (processStep_ == 6)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, apdat_.itemElementList_.Length - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < apdat_.itemElementList_.Length; row++)
				{
					int y = top + line * 15;
					g.DrawString(apdat_.itemElementList_[row].name_, 20f, y);
					if (focus_ == row)
					{
						// Only the focused element shows a level, taken from value4_ and shown
						// one-based.
						g.DrawString("← Lv" + ((int)value4_ + 1) + " →", 240f, y, 4);
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 7)
			{
				// The active campaign list is fetched again on each draw, so its size and order
				// follow the player's current state.
				Vector<Campaign> activeCampaign = apdat_.player_.GetActiveCampaign();
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, activeCampaign.Size() - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < activeCampaign.Size(); row++)
				{
					int y = top + line * 15;
					Campaign campaign = activeCampaign.ElementAt(row);
					g.DrawString(campaign.name_, 20f, y);
					g.DrawString("← " + campaign.GetTotalNum() + "/" + campaign.targetNum_ + " →", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 8)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, apdat_.sugorokuItem_.Length - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < apdat_.sugorokuItem_.Length; row++)
				{
					int y = top + line * 15;
					g.DrawString(apdat_.sugorokuItem_[row].name_, 20f, y);
					g.DrawString("← " + apdat_.sugorokuItem_[row].GetNum() + " →", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 9)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, list1_.Length - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				// Rows start at 40 instead of 20 because the crew count line is drawn
				// at y 20 above them.
				int top = 40;
				string[] labels = new string[]
				{
					"ランク",
					"職業",
					"ｼﾞｮﾌﾞﾏｽﾀｰ数",
					"性別",
					"作成"
				};
				g.DrawString(apdat_.humans_[0].Size() + "/" + apdat_.player_.GetCrewMax() + "人", 10f, 20f);
				int jobCount = apdat_.jobList_.Length;
				// list1_ holds the builder settings by position: 0 rank, 1 job index, 2 job master
				// count, 3 gender; labels has five entries, so list1_ must not be longer than
				// five.
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < list1_.Length; row++)
				{
					int y = top + line * 15;
					g.DrawString(labels[row], 20f, y);
					string text = string.Empty;
					if (row == 0)
					{
						text = "← " + (list1_[0] + 1) + " →";
					}
					if (row == 1)
					{
						text = "← " + apdat_.jobList_[list1_[1]].name_ + " →";
					}
					if (row == 2)
					{
						// The master count is split over the job count into laps and a remainder:
						// with 12 jobs, 27 reads as 2 laps and 3.
						text = "← " + list1_[2] / jobCount + "周" + list1_[2] % jobCount + " →";
					}
					if (row == 3)
					{
						// 0 shows the first label and any other value shows the second.
						text = "← " + ((list1_[3] == 0) ? "男" : "女") + " →";
					}
					// Row 4 builds no value text, so only its label is drawn.
					if (0 < StringEx.Length(text))
					{
						g.DrawString(text, 240f, y, 4);
					}
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
				// Colour tags of the form <co=...> and </co> are removed from the job explanation
				// before it is drawn with DrawString; other pages pass such tags to DrawString2
				// instead.
				string explain = System.Text.RegularExpressions.Regex.Replace(apdat_.jobList_[list1_[1]].explain_, "(<co=[0-9a-fA-F,]+>|</co>)", string.Empty);
				g.DrawString(explain, 120f, 145f, 2);
				// The sample animates by taking loopCounter_ modulo the frame count of body sheet
				// 57, so the frame wraps back to 0 after the last.
				apdat_.jobList_[list1_[1]].DrawSample(g, list1_[3], 120, 200, 57, loopCounter_ % apdat_.resBody_.seb[57].GetMaxFrame());
			}
			else if (processStep_ == 10)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, ary1_.Size() - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < ary1_.Size(); row++)
				{
					int y = top + line * 15;
					// Each entry pairs a FixEvent with an int array that holds a kind and a target
					// id.
					object[] entry = (object[])ary1_.ElementAt(row);
					FixEvent fixEvent = (FixEvent)entry[0];
					int kind = ((int[])entry[1])[0];
					int targetId = ((int[])entry[1])[1];
					// Kind 3 shows a red tagged label followed by the target id, other kinds show
					// a fixed label, and kind 14 also appends the name of landAreaList_ entry
					// targetId.
					string place = (kind != 3) ? "海域" : "<co=255,0,0>桟橋非表示ID=</co>" + targetId;
					if (kind == 14)
					{
						place = place + ":" + apdat_.landAreaList_[targetId].GetNameA();
					}
					g.SetColor(255, 255, 255);
					// DrawString2 draws this text, matching the colour tag built above.
					g.DrawString2("ID:" + fixEvent.id_ + " " + place, 20f, y);
					g.SetColor(255, 255, 255);
					g.DrawString("← " + fixEvent.exeNum_ + " →", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 11)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, ary1_.Size() - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < ary1_.Size(); row++)
				{
					int y = top + line * 15;
					object[] entry = (object[])ary1_.ElementAt(row);
					// Each entry pairs a Prize with a Treasure, and the right column shows whether
					// the prize's isGet_ is set.
					Prize prize = (Prize)entry[0];
					Treasure treasure = (Treasure)entry[1];
					g.SetColor(255, 255, 255);
					g.DrawString2("ID:" + prize.id_ + ":" + treasure.name_, 20f, y);
					g.SetColor(255, 255, 255);
					g.DrawString("← " + Lib.GetYesNoStr(prize.isGet_) + " →", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 12)
			{
				// This page draws no scroll bar, only the rows.
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < ary1_.Size(); row++)
				{
					int y = top + line * 15;
					FixEvent fixEvent = (FixEvent)ary1_.ElementAt(row);
					g.SetColor(255, 255, 255);
					g.DrawString2("ID:" + fixEvent.id_, 20f, y);
					g.SetColor(255, 255, 255);
					g.DrawString("← " + fixEvent.exeNum_ + " →", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 13)
			{
				// The time left until the next login bonus is derived from the stored login time.
				long nextDay4HourSec = apdat_.player_.GetNextDay4HourSec(apdat_.player_.loginTime_.Get());
				g.SetColor(255, 255, 255);
				g.DrawString("ログインボーナスまで:" + Lib.GetTimeStr(nextDay4HourSec), 20f, 20f);
				g.DrawString("現在:" + Lib.GetRealTimeStr(apdat_.player_.GetTime()), 20f, 35f);
				string[] units = new string[]
				{
					"秒",
					"分",
					"時間",
					"日"
				};
				// Here focus_ picks one of four time units rather than a list row, so it ranges
				// from 0 to 3.
				for (int unit = 0; unit < units.Length; unit++)
				{
					g.DrawString(units[unit], 20f, 50 + unit * 15);
					if (focus_ == unit)
					{
						g.DrawString("⇒", 0f, 50 + unit * 15);
					}
				}
			}
			else if (processStep_ == 14)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, this.scrollValue_, apdat_.medalList_.Length - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = this.scrollValue_; row < this.scrollValue_ + 11 && row < apdat_.medalList_.Length; row++)
				{
					int y = top + line * 15;
					g.DrawString(apdat_.medalList_[row].name_, 20f, y);
					string status = "　　　";
					// Rows whose IsListUp returns true show a sale tag, and other rows show
					// full-width spaces in its place.
					if (apdat_.medalList_[row].IsListUp())
					{
						status = "販売中";
					}
					g.DrawString(string.Concat(new object[]
					{
						"← ",
						apdat_.medalList_[row].buyCount_,
						"回 → ",
						status
					}), 240f, y, 4);
					if (this.focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 15)
			{
				g.SetColor(255, 255, 255);
				g.DrawString("　現在:" + Lib.GetRealTimeStr(apdat_.player_.GetTime()), 20f, 35f);
				// The next-week time comes from netManager_.nextWeekMonday_ and is shown beside
				// the current time.
				g.DrawString("←次回:" + Lib.GetRealTimeStr(apdat_.player_.netManager_.nextWeekMonday_) + "→", 20f, 50f);
			}
			else if (processStep_ == 16)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, ary1_.Size() - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < ary1_.Size(); row++)
				{
					int y = top + line * 15;
					FixEvent fixEvent = (FixEvent)ary1_.ElementAt(row);
					g.DrawString("ID:" + fixEvent.id_, 20f, y);
					g.DrawString(fixEvent.exeNum_ + "回", 240f, y, 4);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 17)
			{
				// Coin sets are fetched from the MyCoin instance on each draw, and each row shows
				// its id, number and remaining days.
				System.Collections.Generic.List<CoinSet> coinList = MyCoin.GetInstance().GetCoinList();
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, coinList.Count - 1, 11);
				g.SetColor(255, 255, 255);
				int line = 0;
				int top = 20;
				for (int row = scrollValue_; row < scrollValue_ + 11 && row < coinList.Count; row++)
				{
					int y = top + line * 15;
					CoinSet coinSet = coinList[row];
					g.DrawString(string.Concat(new object[]
					{
						"ID:",
						coinSet.ItemId,
						" : ",
						coinSet.Num,
						" : ",
						coinSet.RemainDays
					}), 20f, y);
					if (focus_ == row)
					{
						g.DrawString("⇒", 0f, top + line * 15);
					}
					line++;
				}
			}
			else if (processStep_ == 18)
			{
				// The preview list is rebuilt from the prize at value11_ on every draw and read
				// straight back, and only its first element is used.
				ary3_ = new Vector();
				Prize prize = apdat_.prizeList_[(int)value11_];
				int prizeType = prize.prize_[0];
				// Type 5 prizes become kind 1 entries that hold a treasure id, and every other
				// type becomes a kind 0 entry with a reward array.
				int kind = ((prizeType != 5) ? 0 : 1);
				if (prizeType == 5)
				{
					int treasureId = prize.prize_[1];
					ary3_.AddElement(new object[]
					{
						new JInteger(kind),
						new int[]
						{
							0,
							0,
							treasureId
						},
						prize
					});
				}
				else
				{
					int[] reward = null;
					// Each reward array starts with a category the message code below reads: type
					// 0 gives money {3, amount}, types 4 and 3 give points {0, 0 or 1, amount},
					// type 1 gives items {1, id, count}, and type 2 gives equipment {2, id,
					// count}; a type 3 prize with value 50 gives {0, 1, 50}.
					if (prizeType == 0)
					{
						reward = new int[2];
						reward[0] = 3;
						reward[1] = prize.prize_[1];
					}
					else if (prizeType == 4 || prizeType == 3)
					{
						reward = new int[3];
						reward[0] = 0;
						reward[1] = (prizeType == 4) ? 0 : 1;
						reward[2] = prize.prize_[1];
					}
					else if (prizeType == 1)
					{
						reward = new int[3];
						reward[0] = 1;
						reward[1] = prize.prize_[1];
						reward[2] = prize.prize_[2];
					}
					else if (prizeType == 2)
					{
						reward = new int[3];
						reward[0] = 2;
						reward[1] = prize.prize_[1];
						reward[2] = prize.prize_[2];
					}
					ary3_.AddElement(new object[]
					{
						new JInteger(kind),
						new int[]
						{
							0,
							0,
							0,
							1
						},
						reward,
						prize
					});
				}
				object[] entry = (object[])ary3_.ElementAt(0);
				int resultKind = ((JInteger)entry[0]).IntValue();
				if (resultKind == 1)
				{
					int[] info = (int[])entry[1];
					Prize entryPrize = (Prize)entry[2];
					Treasure treasure = null;
					// The treasure index is checked with Lib.CheckLength before the lookup, and
					// treasure stays null when the index is out of range.
					if (Lib.CheckLength(apdat_.treasureList_, info[2]))
					{
						treasure = apdat_.treasureList_[info[2]];
					}
					DrawTreasureBox(g, treasure, 92, 88);
					g.SetColor(144, 220, 255);
					g.DrawString(entryPrize.GetName(), 120f, 160f, 2);
					g.SetColor(255, 255, 255);
					g.DrawString(LT("秘宝 ｢<0>｣ ゲット", apdat_.treasureList_[info[2]].name_), 120f, 181f, 2);
					apdat_.resCom_.DrawSeb(g, 213f, 225f, 36);
				}
				else if (resultKind == 0)
				{
					int[] gain = (int[])entry[2];
					Prize entryPrize = (Prize)entry[3];
					string message = string.Empty;
					if (gain[0] == 3)
					{
						message = LT("お金 ｢<0>G｣ ゲット", AppData.CommaSeparate(gain[1]));
					}
					else if (gain[0] == 0)
					{
						// In Japanese the point name comes first and point type 1 takes a
						// different counter, while in other languages point type 1 gets its own
						// medal sentence.
						if (Jp())
						{
							message = Player.GetPointName(gain[1]) + LT((gain[1] != 1) ? " ｢<0>個｣ ゲット" : " ｢<0>枚｣ ゲット", gain[2]);
						}
						else if (gain[1] == 1)
						{
							message = LT("ﾒﾀﾞﾙ <0>枚 がもらえる！", gain[2]);
						}
						else
						{
							message = Player.GetPointName(gain[1]) + LT(" ｢<0>個｣ ゲット", gain[2]);
						}
					}
					else if (gain[0] == 1)
					{
						if (Jp())
						{
							// Only the Japanese text puts the item's type name before the message.
							message = apdat_.itemList_[gain[1]].GetTypeName() + LT(" ｢<0> <1>個｣ ゲット", apdat_.itemList_[gain[1]].name_ + "\t" + gain[2]);
						}
						else
						{
							message = LT(" ｢<0> <1>個｣ ゲット", apdat_.itemList_[gain[1]].name_ + "\t" + gain[2]);
						}
					}
					else if (gain[0] == 2)
					{
						message = LT("装備 ｢<0> <1>個｣ ゲット", apdat_.equipList_[gain[1]].name_ + "\t" + gain[2]);
					}
					g.SetColor(144, 220, 255);
					g.DrawString(entryPrize.GetName(), 120f, 160f, 2);
					g.SetColor(255, 255, 255);
					g.DrawString(message, 120f, 181f, 2);
				}
			}
			else if (processStep_ == 19)
			{
				// While connecting, the page shows only a message animated by loopCounter_,
				// followed by the buttons below.
				this.DrawConnect(g, Language.TranslateText("通信中", true), loopCounter_);
			}
			// All four arrow touch areas use sprite entry 18 of resCom_, each with its own frame
			// from 0 to 3, its own code and its own margin.
			surface.GameView.AddTouch(g, 23, 20, 230, apdat_.resCom_.seb[18], 0, 16, TouchOption.Create().Margin(20, 5, 10, 10));
			surface.GameView.AddTouch(g, 28, 60, 230, apdat_.resCom_.seb[18], 2, 17, TouchOption.Create().Margin(0, 0, 0, 4));
			surface.GameView.AddTouch(g, 28, 100, 220, apdat_.resCom_.seb[18], 3, 19, TouchOption.Create().Margin(0, 0, 4, 0));
			surface.GameView.AddTouch(g, 23, 140, 230, apdat_.resCom_.seb[18], 1, 18, TouchOption.Create().Margin(5, 20, 10, 10));
			g.SetColor(AppData.COLOR_COMMAND_BG);
			// The confirm box is drawn at 180,210 with size 60 by 30, and a touch area with first
			// argument 5 is registered at the same corner.
			g.DrawRect(180f, 210f, 60f, 30f);
			g.DrawString("決定", 210f, 219f, 2);
			surface.GameView.AddTouch(g, 5, 180, 210, 60, 30);
		}
	}
}
