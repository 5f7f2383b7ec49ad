using System;
using game;
using main;
using data;
using ext.util;
using java.util;
using surface;
using system.friend.ui;
using bririlin.unity.util;
using bririlin.unity.ui;
using bririlin.unity.native;
using bririlin.unity.secure;
using Assets.MonkeyScript;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		private void DrawNetBattle(Graphics g)
		{
			if (0 < darkFadeStep_)
			{
				Lib.SetCenterOrigin(g);
				if (IsNetBattle())
				{
					g.SetOrigin(g.GetOriginX(), g.GetOriginY() - 10);
				}
				g.PushOrigin(0, (!IsNetBattle()) ? 0 : (-10), false);
				g.DrawImage(offScreen_.Image, 0f, (float)(TYPE_OPEN_LAND_MAP + (view_.GetGameHeight() - 240) / 2));
				g.PopOrigin();
				if (MyFormBase.apdat_.player_.IsCheerBattle() || IsNetBattle())
				{
					g.SetOrigin(0, 0);
					int num = (view_.GetGameHeight() - 240) / 2 + 20;
					if (IsNetBattle())
					{
						num -= 12;
					}
					Vector vector = netBattle_.GetLineFighter((Vector)netBattle_.force_[0], 0);
					int num2 = 0;
					for (int num3 = vector.Size() - 1; 0 <= num3; num3--)
					{
						SearchFighter searchFighter = (SearchFighter)vector.ElementAt(num3);
						int num4 = TYPE_BATTLE_OPTION - (num2 + 1) * 30 + 1 + (view_.GetGameWidth() - 240) / 2;
						DrawFighterBox(g, searchFighter, num4, 1 + num);
						num2++;
					}
					vector = netBattle_.GetLineFighter((Vector)netBattle_.force_[1], 0);
					num2 = 0;
					for (int num5 = vector.Size() - 1; 0 <= num5; num5--)
					{
						SearchFighter searchFighter2 = (SearchFighter)vector.ElementAt(num5);
						int num6 = TYPE_BATTLE_OPTION + num2 * 30 + (view_.GetGameWidth() - 240) / 2;
						DrawFighterBox(g, searchFighter2, num6, 1 + num);
						num2++;
					}
					Lib.SetCenterOrigin(g);
				}
				else
				{
					MyFormBase.apdat_.DrawSubBox(g, 1, 13, 238, TYPE_BUILD_INFO);
					g.SetColor(255, 255, 255);
					if (IsNetBattle())
					{
						string text = FriendData.GetInstance().friSave_.strs[0].Get();
						if (MyFormBase.Jp())
						{
							g.DrawString(MyFormBase.LT("", text), 54f, 19f, 2);
							g.DrawString(MyFormBase.LT("<0>海賊団", netBattleData_.name_), 186f, 19f, 2);
						}
						else
						{
							int num7 = 4;
							int num8 = 19;
							int width = TYPE_FINAL_EVO_EXE;
							int height = 12;
							TextLayout.Draw(g, MyFormBase.LT("", text), (float)num7, (float)num8, (float)width, (float)height, Graphics.GetColorOfRGB(255, 255, 255), 0, TYPE_PRIZE_TERM_LIST);
							num7 += TYPE_BATTLE_OPTION;
							TextLayout.Draw(g, MyFormBase.LT("<0>海賊団", netBattleData_.name_), (float)num7, (float)num8, (float)width, (float)height, Graphics.GetColorOfRGB(255, 255, 255), 0, TYPE_PRIZE_TERM_LIST);
						}
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(0)), 53f, 34f, 2);
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(1)), 186f, 34f, 2);
						if (0 < netBattle_.battleTime_)
						{
							MyFormBase.apdat_.DrawNumImage(g, TYPE_GET_EVENT, (long)(netBattle_.battleTime_ / TYPE_MEDAL_HISTORY), TYPE_CHEER_CMD_LVUP, TYPE_INFORMATION, 0, 4);
							MyFormBase.apdat_.resCom_.DrawSeb(g, 118f, 36f, TYPE_GET_EVENT, 10);
							MyFormBase.apdat_.DrawNumImage(g, TYPE_GET_EVENT, StringUtil.FormatString(string.Empty + netBattle_.battleTime_ % TYPE_MEDAL_HISTORY, 2, '0'), TYPE_OPEN_MAIL, TYPE_INFORMATION, 0, 4);
						}
						else
						{
							g.SetColor(255, 0, 0);
							g.DrawStringBold(Language.TranslateText("時間切れ!!", true), 120f, 34f, Graphics.GetColorOfRGB(255, 255, 255), 2);
						}
					}
					else
					{
						if (MyFormBase.Jp())
						{
							g.DrawString(MyFormBase.apdat_.player_.saveName_, 54f, 19f, 2);
							g.DrawString(netBattle_.shipData_.name_, 186f, 19f, 2);
						}
						else
						{
							int num9 = 4;
							int num10 = 19;
							int width2 = TYPE_FINAL_EVO_EXE;
							int height2 = 12;
							TextLayout.Draw(g, MyFormBase.apdat_.player_.saveName_, (float)num9, (float)num10, (float)width2, (float)height2, Graphics.GetColorOfRGB(255, 255, 255), 0, TYPE_PRIZE_TERM_LIST);
							num9 += TYPE_BATTLE_OPTION;
							TextLayout.Draw(g, netBattle_.shipData_.name_, (float)num9, (float)num10, (float)width2, (float)height2, Graphics.GetColorOfRGB(255, 255, 255), 0, TYPE_PRIZE_TERM_LIST);
						}
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(0)), 53f, 34f, 2);
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(1)), 186f, 34f, 2);
					}
				}
				DrawBattleCommandTelop(g, netBattle_);
				if (!GameDefines.ISForShenHe && IsNetBattle())
				{
					g.ClearClip();
					MyFormBase.apdat_.DrawSubBox(g, 1, 168, 238, TYPE_LOGIN_BONUS);
					if (0 < netBattle_.battleTime_)
					{
						g.SetColor(255, 255, 255);
						g.DrawString(Language.TranslateText("Net海賊ﾗﾝｸ ", true) + MyFormBase.apdat_.player_.netManager_.netBattleRank_, 54f, 172f, 2);
						g.DrawString(MyFormBase.LT("通算<0>戦", (long)MyFormBase.apdat_.player_.netManager_.GetTotalBattleNum()), 54f, 189f, 2);
						g.DrawString(Language.TranslateText("Net海賊ﾗﾝｸ ", true) + netBattleData_.rank_, 187f, 172f, 2);
						g.DrawString(MyFormBase.LT("通算<0>戦", (long)netBattleData_.GetTotalBattleNum()), 187f, 189f, 2);
						int num11 = -7;
						MyFormBase.apdat_.DrawNumImage(g, TYPE_GET_EVENT, (long)(netBattle_.battleTime_ / TYPE_MEDAL_HISTORY), TYPE_CHEER_CMD_LVUP, 191 + num11, 0, 4);
						MyFormBase.apdat_.resCom_.DrawSeb(g, 118f, (float)(191 + num11), TYPE_GET_EVENT, 10);
						MyFormBase.apdat_.DrawNumImage(g, TYPE_GET_EVENT, StringUtil.FormatString(string.Empty + netBattle_.battleTime_ % TYPE_MEDAL_HISTORY, 2, '0'), TYPE_OPEN_MAIL, 191 + num11, 0, 4);
					}
					else
					{
						g.SetColor(255, 0, 0);
						g.DrawStringBold(Language.TranslateText("時間切れ!!", true), 120f, 181f, Graphics.GetColorOfRGB(255, 255, 255), 2);
					}
					DrawCheerButton(g, 4, 205, netBattle_);
				}
				else if (MyFormBase.apdat_.player_.IsCheerBattle())
				{
					DrawCheerButton(g, 4, 198, netBattle_);
				}
			}
			DarkFadeDraw(g);
		}

		private void DrawExButton(Graphics g, string text, int color, int x, int y, int anchor, bool enable, int keyID)
		{
			int[] sprite = MyFormBase.apdat_.resWindow_.seb[TYPE_NET_BATTLE_DATA].GetSprite(0, 0);
			int num = sprite[4];
			if ((anchor & 2) != 0)
			{
				x -= sprite[4] / 2;
			}
			else if ((anchor & 4) != 0)
			{
				x -= sprite[4];
			}
			if ((anchor & 32) != 0)
			{
				y -= sprite[5] / 2;
			}
			else if ((anchor & TYPE_USE_DRUG_ITEM) != 0)
			{
				y -= sprite[5];
			}
			MyFormBase.apdat_.resWindow_.DrawSeb(g, (float)x, (float)y, TYPE_NET_BATTLE_DATA);
			g.SetColor(color);
			g.DrawString2(text, (float)(x + num / 2), (float)(y + 8), 2);
			if (keyID != -1)
			{
				GameView.AddTouch(g, 4, x, y, sprite[4], sprite[5], keyID);
			}
		}

		private void DrawCheerButton(Graphics g, int x, int y, FieldBase battle)
		{
			DrawCheerButton(g, x, y, battle, false, -1, true);
		}

		private void DrawCheerButton(Graphics g, int x, int y, FieldBase battle, bool fontDraw)
		{
			DrawCheerButton(g, x, y, battle, false, -1, fontDraw);
		}

		private void DrawCheerButton(Graphics g, int x, int y, FieldBase battle, bool dummy, int selectIndex)
		{
			DrawCheerButton(g, x, y, battle, dummy, selectIndex, true);
		}

		private void DrawCheerButton(Graphics g, int x, int y, FieldBase battle, bool dummy, int selectIndex, bool fontDraw)
		{
			g.SetColor(TYPE_UPDATE_INFO, 168, 250);
			g.DrawRect(x, y, 39f, 29f);
			int num = AppData.isTH() ? 9 : 8;
			g.SetColor(52, TYPE_NEW_GAME_THREAD, 255);
			g.FillRect(x + 1, y + 1, 38f, 28f);
			if (fontDraw)
			{
				g.SetColor(255, 255, 255);
				g.DrawString(LF(string.Empty + num + ",,"), "声援", (float)(x + 20), (float)(y + 3), 2);
			}
			MyFormBase.apdat_.resWindow_.DrawSeb(g, (float)(x + 9), (float)(y + 17), TYPE_MEDAL_HISTORY);
			MyFormBase.apdat_.DrawNumImage(g, TYPE_LOGIN_BONUS, (long)battle.commandPoint_, x + 26, y + 17);
			int num2 = 0;
			int num3 = 0;
			if (!dummy)
			{
				g.SetColor(8, 12, TYPE_SET_SKILL);
				g.FillRect(x + 8, y + 25, 26f, 2f);
				num2 = Lib.GetRatio((long)battle.commandGauge_, 1250L);
				if (9 <= battle.commandPoint_)
				{
					num2 = TYPE_MEDAL_HISTORY;
				}
				num3 = 26 * num2 / TYPE_MEDAL_HISTORY;
				if (0 < num3)
				{
					g.SetColor(255, 136, TYPE_BUILD_INFO);
					g.FillRect(x + 8, y + 25, num3, 2f);
				}
				int num4 = 1 + battle.GetGaugeAddLv();
				MyFormBase.apdat_.resCom_.DrawSeb(g, (float)(x + 9), (float)(y + 30 - 3 + 1), TYPE_MEDAL_SHOP, 12);
				MyFormBase.apdat_.DrawNumImage(g, TYPE_MEDAL_SHOP, (long)num4, x + 26 + 5, y + 30 - 3 + 1, 0, 4);
			}
			for (int i = 0; i < MyFormBase.apdat_.player_.GetCheerCommand().Size(); i++)
			{
				Cheer cheer = MyFormBase.apdat_.player_.GetCheerCommand().ElementAt(i);
				int commandPoint = battle.GetCommandPoint(cheer);
				int num5 = x + TYPE_LOSE + i * 32;
				int num6 = y;
				g.SetColor(TYPE_BATTLE_OPTION, LIST_WINDOW_W, 255);
				g.DrawRect(num5, num6, 29f, 29f);
				bool flag = false;
				if (dummy && i == selectIndex)
				{
					flag = true;
				}
				g.SetColor((!flag || loopCounter_ / 4 % 2 != 0) ? Graphics.GetColorOfRGB(TYPE_OPEN_QUEST, 215, 255) : Graphics.GetColorOfRGB(24, 185, 225));
				g.FillRect(num5 + 1, num6 + 1, 28f, 28f);
				if (fontDraw)
				{
					if (MyFormBase.Jp())
					{
						g.SetColor(AppData.COLOR_FONT_BLACK);
						g.DrawString(cheer.name_, (float)(num5 + 15), (float)(num6 + 3), 2);
						g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, TYPE_PICTURE_BOOK, 52) : Graphics.GetColorOfRGB(52, TYPE_PICTURE_BOOK, 236));
						g.DrawString(cheer.effectName_, (float)(num5 + 15), (float)(num6 + 16), 2);
					}
					else
					{
						int num7 = num5 + 1 + 14;
						int num8 = num6 + 5;
						g.SetColor(AppData.COLOR_FONT_BLACK);
						g.DrawString(LF(string.Empty + num + ",,+2"), cheer.name_, (float)num7, (float)num8, 2);
						g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, TYPE_PICTURE_BOOK, 52) : Graphics.GetColorOfRGB(52, TYPE_PICTURE_BOOK, 236));
						g.DrawString(LF(string.Empty + num + ",,+2"), cheer.effectName_, (float)(num5 + 15), (float)(num6 + 16), 2);
					}
				}
				int index = TYPE_MEDAL_SHOP;
				if (!dummy && (battle.commandPoint_ < commandPoint || 0 < battle.battleCommandEffect_[i]))
				{
					Lib.FillAlpha(g, true, Lib.GetColorOfRGB(0, 0, 0), num5, num6, 30, 30, TYPE_MOVIE_STAMINA);
					index = TYPE_BUILD_WHARF_BLOCK;
				}
				if (0 < battle.battleCommandEffect_[i])
				{
					g.SetColor(8, 12, TYPE_SET_SKILL);
					g.FillRect(num5 + 2, num6 + 26 + 1, 26f, 2f);
					num2 = Lib.GetRatio((long)battle.battleCommandEffect_[i], 1000L);
					num3 = 26 * num2 / TYPE_MEDAL_HISTORY;
					if (0 < num3)
					{
						g.SetColor(255, 136, TYPE_BUILD_INFO);
						g.FillRect(num5 + 2, num6 + 26 + 1, num3, 2f);
					}
				}
				else
				{
					if (cheer.type_ == 5 && 9 <= battle.cheerUpNum_)
					{
						MyFormBase.apdat_.resCom_.DrawSeb(g, (float)(num5 + 26 - 16 + 5), (float)(num6 + 24), TYPE_GOOD_BYE);
					}
					else
					{
						MyFormBase.apdat_.DrawNumImage(g, index, (long)commandPoint, num5 + 26, num6 + 24);
					}
					if (battle.commandPoint_ >= commandPoint && battle.IsBattleState() && fontDraw)
					{
						GameView.AddTouch(g, 4, num5, num6, 30, 30, CHEER_COMMAND_KEY[i][0]);
					}
				}
			}
			if (cheerCommandReserve_ != -1)
			{
				int num5 = x + TYPE_LOSE + cheerCommandReserve_ * 32;
				int num6 = y;
				int num9 = loopCounter_ / 4 % 2;
				int num10 = num5 - num9;
				int num11 = num6 - num9;
				int num12 = 30 + num9 * 2;
				int num13 = 30 + num9 * 2;
				g.SetColor(255, 255, 255);
				g.DrawRect(num10 - 1, num11 - 1, num12 + 2 - 1, num13 + 2 - 1);
				g.DrawRect(num10, num11, num12 - 1, num13 - 1);
			}
		}

		private void DrawCheerButtonFont(Graphics g, int x, int y, FieldBase battle)
		{
			g.SetColor(255, 255, 255);
			g.DrawString(MyFormBase.LT("声援"), (float)(x + 20), (float)(y + 3), 2);
			for (int i = 0; i < MyFormBase.apdat_.player_.GetCheerCommand().Size(); i++)
			{
				Cheer cheer = MyFormBase.apdat_.player_.GetCheerCommand().ElementAt(i);
				int commandPoint = battle.GetCommandPoint(cheer);
				int num = x + TYPE_LOSE + i * 32;
				int num2 = y;
				if (MyFormBase.Jp())
				{
					g.SetColor(AppData.COLOR_FONT_BLACK);
					g.DrawString(cheer.name_, (float)(num + 15), (float)(num2 + 3), 2);
					g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, TYPE_PICTURE_BOOK, 52) : Graphics.GetColorOfRGB(52, TYPE_PICTURE_BOOK, 236));
					g.DrawString(cheer.effectName_, (float)(num + 15), (float)(num2 + 16), 2);
				}
				else
				{
					int num3 = num + 1 + 14;
					int num4 = num2 + 5;
					int num5 = AppData.isTH() ? 9 : 8;
					g.SetColor(AppData.COLOR_FONT_BLACK);
					g.DrawString(LF(string.Empty + num5 + ",,+2"), cheer.name_, (float)num3, (float)num4, 2);
					g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, TYPE_PICTURE_BOOK, 52) : Graphics.GetColorOfRGB(52, TYPE_PICTURE_BOOK, 236));
					g.DrawString(LF(string.Empty + num5 + ",,+2"), cheer.effectName_, (float)(num + 15), (float)(num2 + 16), 2);
				}
				if (0 < battle.battleCommandEffect_[i])
				{
					continue;
				}
				if (battle.commandPoint_ >= commandPoint && battle.IsBattleState())
				{
					GameView.AddTouch(g, 4, num, num2, 30, 30, CHEER_COMMAND_KEY[i][0]);
				}
			}
		}

		public static SubForm CreateFriendBattleResult(bool win, object[] bonus)
		{
			SubForm subForm = new SubForm(TYPE_NET_BATTLE_RESULT);
			SubForm obj = subForm;
			int mode;
			if (win)
			{
				mode = 0;
			}
			else
			{
				mode = 1;
			}
			obj.mode_ = mode;
			subForm.value1_ = (XInt)0;
			subForm.object_ = bonus;
			return subForm;
		}

		public static SubForm CreateNetBattleResult(bool win, object[] bonus)
		{
			SubForm subForm = new SubForm(TYPE_NET_BATTLE_RESULT);
			SubForm obj = subForm;
			int mode;
			if (win)
			{
				mode = 0;
			}
			else
			{
				mode = 1;
			}
			obj.mode_ = mode;
			subForm.object_ = bonus;
			subForm.value1_ = (XInt)1;
			return subForm;
		}

		private void InitNetBattleResult()
		{
			MyFormBase.apdat_.PlayBgm(-1);
			MyFormBase.apdat_.PlaySe((mode_ == 0) ? TYPE_LOGIN_BONUS : 23);
		}

		private bool ProNetBattleResult()
		{
			frame_++;
			if ((int)value1_ != 0 && (canvas_.CheckKeyRepeat(131072) || canvas_.CheckKeyRepeat(524288)))
			{
				select_ = (select_ + 1) % 2;
			}
			if (canvas_.CheckKeyPulse(1048576))
			{
				if (object_ != null)
				{
					MyFormBase.apdat_.player_.netManager_.AddBonus((object[])object_);
					MyFormBase.apdat_.AutoSave();
				}
				if (select_ == 0)
				{
					MyFormBase.apdat_.player_.SetShipStorey(0);
					MyFormBase.apdat_.frmGame_.MapChanged();
				}
				else
				{
					City city = MyFormBase.apdat_.cityList_[0];
					MyFormBase.apdat_.player_.currentShip_.GoCity(city);
					Push(new SubForm(28));
				}
				return Pop();
			}
			return true;
		}

		private void DrawNetBattleResult(Graphics g)
		{
			Lib.SetCenterOrigin(g);
			DrawWinLoseBox(g, TYPE_GET_EVENT, TYPE_PRIZON_CREW_LIST, mode_ == 0);
			string[] array = null;
			if ((int)value1_ == 0)
			{
				array = new string[]
				{
					Language.TranslateText("閉じる", true),
					MyFormBase.LT("通算 <0>勝 <1>敗", MyFormBase.apdat_.player_.netManager_.GetTotalWin() + "\t" + MyFormBase.apdat_.player_.netManager_.GetTotalLose())
				};
			}
			else
			{
				array = new string[]
				{
					Language.TranslateText("地図を開く", true),
					Language.TranslateText("本拠地に戻る", true),
					MyFormBase.LT("通算 <0>勝 <1>敗", MyFormBase.apdat_.player_.netManager_.GetTotalWin() + "\t" + MyFormBase.apdat_.player_.netManager_.GetTotalLose())
				};
			}
			MyFormBase.apdat_.DrawSubBox(g, 13, 135, 213, TYPE_CITY_SIZE_UP + (array.Length - 2) * 24);
			for (int i = 0; i < array.Length; i++)
			{
				if ((int)value1_ == 0 && i == 0 || (int)value1_ == 1 && (i == 0 || i == 1))
				{
					FillCommandArea(g, i == select_, 26, 185 + i * 24 - 6 + -36, 187, 16, Drug(131072 | i));
					g.SetColor((i == select_) ? AppData.COLOR_FONT_BLACK : Graphics.GetColorOfRGB(255, 255, 255));
				}
				else
				{
					g.SetColor(255, 255, 255);
				}
				g.DrawString(array[i], 120f, (float)(187 + i * 24 - 6 + -36), 2);
			}
			if (object_ != null)
			{
				MyFormBase.apdat_.player_.netManager_.DrawBonus(g, (object[])object_, TYPE_BATTLE_OPTION, 193 + (array.Length - 2) * 24, frame_);
			}
		}

		private void InitMedalBank()
		{
		}

		private bool ProMedalBank()
		{
			formMan_.DrawAllForms();
			if (canvas_.CheckKeyRepeat(131072) || canvas_.CheckKeyRepeat(524288))
			{
				select_ = (select_ + 1) % 2;
			}
			if (canvas_.CheckKeyPulse(1048576))
			{
				if (select_ == 0)
				{
					int num = MyFormBase.apdat_.player_.GetResearchPointMax(1) - MyFormBase.apdat_.player_.GetResearchPoint(1);
					if (0 < num)
					{
						int num2 = 0;
						if (MyFormBase.apdat_.player_.medalBank_.Get() <= num)
						{
							num2 = MyFormBase.apdat_.player_.medalBank_.Get();
						}
						else
						{
							num2 = num;
						}
						MyFormBase.apdat_.player_.medalBank_.Add(-num2);
						MyFormBase.apdat_.player_.AddResearchPoint(0, 1, num2);
						MonkeyGameLog.SendPlayerCoinData(0 + "", num2 + "", MyFormBase.apdat_.GetMedal() + "", "SFProMedalBank", "1");
					}
				}
				return Pop();
			}
			if (MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			return true;
		}

		private void DrawMedalBank(Graphics g)
		{
			int num = MyFormBase.apdat_.player_.GetResearchPointMax(1) - MyFormBase.apdat_.player_.GetResearchPoint(1);
			string text = string.Empty;
			int num2;
			if (num <= 0)
			{
				text = Language.TranslateText("引落せません", true);
			}
			else
			{
				num2 = 0;
				if (MyFormBase.apdat_.player_.medalBank_.Get() <= num)
				{
					num2 = MyFormBase.apdat_.player_.medalBank_.Get();
				}
				else
				{
					num2 = num;
				}
				text = MyFormBase.LT("", (long)num2);
			}
			string[] array = new string[]
			{
				text,
				Language.TranslateText("戻る", true)
			};
			int[] array2 = DrawSubCommandBox(g, MyFormBase.LT("残り <0>枚", string.Empty + MyFormBase.apdat_.player_.medalBank_), array, select_, 131072);
			int num3 = array2[0];
			int num4 = array2[2];
			for (int i = 0; i < 2; i++)
			{
				int num5 = array2[1];
				string text2 = string.Empty;
				if (i == 0)
				{
					num5 -= 26;
					text2 = Language.TranslateText("あふれたメダルの保管庫", true);
				}
				if (i == 1)
				{
					num5 += array2[3];
					text2 = Language.TranslateText("消費してから受け取って下さい", true);
				}
				MyFormBase.DrawMiniBox(g, num3 + (num4 - 214) / 2, num5 + 4, 214);
				g.SetColor(AppData.COLOR_FONT_BLACK);
				g.DrawString(text2, (float)(num3 + num4 / 2), (float)(num5 + 4 + 4), 2);
			}
		}

		private void InitNetRankUp()
		{
			ary1_ = new Vector();
			textAry_ = new string[]
			{
				MyFormBase.LT("Net海賊ﾗﾝｸ <0>に昇格!", (long)(MyFormBase.apdat_.player_.netManager_.netBattleRank_ + 1)),
				Language.TranslateText("ご褒美にﾒﾀﾞﾙ10枚ｹﾞｯﾄ!", true)
			};
			jingle_ = TYPE_VISIT_CITY_EVENT;
			Vector vector = MyFormBase.apdat_.player_.GetSearceForce(false);
			leftHuman_ = (Human)vector.ElementAt(Lib.Random(vector.Size()));
			rightHuman_ = (Human)vector.ElementAt(Lib.Random(vector.Size()));
			SetEvent(0);
		}

		private bool ProNetRankUp()
		{
			frame_++;
			if (16 < frame_ && (canvas_.CheckKeyPulse(1048576) || MyFormBase.apdat_.IsPushSoftLabel(3)))
			{
				MyFormBase.apdat_.player_.netManager_.netBattleExp_ = 0;
				MyFormBase.apdat_.player_.netManager_.netBattleRank_++;
				MyFormBase.apdat_.player_.AddResearchPoint(0, 1, 10);
				MyFormBase.apdat_.AutoSave();
				MonkeyGameLog.SendPlayerCoinData(0 + "", 10 + "", MyFormBase.apdat_.GetMedal() + "", "SFProNetRankUp", "1");
				Pop();
				return Push(CreateNetBattleData(1));
			}
			return true;
		}

		private void DrawNetRankUp(Graphics g)
		{
			DrawWindow(g, LIST_WINDOW_W, 181, 0, MyFormBase.WINDOW_OFFSET_Y, Language.TranslateText("Netﾊﾞﾄﾙのお知らせ", true));
			g.SetClip(2f, 24f, 225f, 80f);
			resEvent_.DrawSeb(g, 2f, 24f, 0);
			g.ClearClip();
			MyFormBase.DrawMiniBox(g, TYPE_WHARF_QUEST, TYPE_PRIZE_TERM_LIST, TYPE_GET_TAP_JOY);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(Language.TranslateText("週一回の報告", true), 114f, 37f, 2);
			leftHuman_.crew_.Draw(g, TYPE_LOGIN_BONUS, TYPE_SUGOROKU_STAGE_SELECT, 0, 26, loopCounter_ % MyFormBase.apdat_.resBody_.seb[26].GetMaxFrame());
			rightHuman_.crew_.Draw(g, 189, TYPE_SUGOROKU_STAGE_SELECT, 0, 27, loopCounter_ % MyFormBase.apdat_.resBody_.seb[27].GetMaxFrame());
			MyFormBase.apdat_.DrawSubBox(g, 8, TYPE_NET_BATTLE_RANK, 213, TYPE_LOW_COST_DIALOG);
			g.SetColor(255, 255, 255);
			int num = frame_ * 4;
			if (TYPE_LOW_COST_DIALOG < num)
			{
				num = TYPE_LOW_COST_DIALOG;
			}
			g.SetClip(8f, 108f, 213f, num);
			for (int i = 0; i < textAry_.Length; i++)
			{
				g.DrawString(textAry_[i], 114f, (float)(TYPE_GET_TAP_JOY + i * 18), 2);
			}
			MyFormBase.apdat_.resCom_.DrawSeb(g, 207f, 165f, 20);
			g.ClearClip();
			GameView.AddTouch(4);
		}

		private void InitAutoSave()
		{
			backAlpha_ = false;
		}

		private bool ProAutoSave()
		{
			if (processStep_ == 0)
			{
				processStep_ = 1;
			}
			else
			{
				try
				{
					MyFormBase.apdat_.SaveGame();
					return Pop();
				}
				catch (Exception)
				{
					Push(MakeDialog(Language.TranslateText("セーブに失敗しました", true)));
					return Pop();
				}
			}
			return true;
		}

		private void DrawAutoSave(Graphics g)
		{
			int[] sprite = MyFormBase.apdat_.resCom_.seb[TYPE_NET_BATTLE_RESULT].GetSprite(0, 0);
			int num = (view_.GetGameWidth() - 240) / 2 + (240 - sprite[4] - 2);
			int num2 = view_.GetGameHeight() - sprite[5] - 4;
			MyFormBase.apdat_.resCom_.DrawSeb(g, (float)num, (float)num2, TYPE_NET_BATTLE_RESULT);
			int num3 = sprite[4];
			int ratio = Lib.GetRatio((long)MyFormBase.apdat_.saveLine_, 28L);
			num3 = num3 * ratio / TYPE_MEDAL_HISTORY;
			if (0 < num3)
			{
				g.SetColor(25, 255, 25);
				g.FillRect(num, num2 + sprite[5] + 1, num3, 2f);
			}
		}

		private void InitPictureBook()
		{
			SetPictureBook();
		}
	}
}
