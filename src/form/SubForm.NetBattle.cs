/*
 * Draws and steps several pop-up screens: the net and cheer battle overlay with its cheer command
 * buttons, the net battle result screen, the medal bank withdrawal, the weekly net rank-up notice
 * and an auto-save indicator. Each screen has an Init method that sets up fields, a Pro method run
 * on each frame that reads keys and returns true to stay open or the result of Pop or Push to
 * leave, and a Draw method that renders from the same fields. The screens share select_, frame_,
 * mode_, value1_, object_ and loopCounter_, so a Draw method shows whatever its Pro method last
 * left there. The cheer button drawing also registers touch rectangles through GameView.AddTouch
 * with the key codes in CHEER_COMMAND_KEY, which is how taps reach the battle.
 */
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
		/// <summary>
		/// Nothing but the fade is drawn until darkFadeStep_ is positive; DarkFadeDraw runs at the
		/// end either way so the fade overlay sits on top of everything else.
		/// </summary>
		private void DrawNetBattle(Graphics g)
		{
			if (0 < darkFadeStep_)
			{
				Lib.SetCenterOrigin(g);
				if (IsNetBattle())
				{
					// In a net battle the origin is moved up 10 pixels, and the pushed origin
					// below is also offset by -10, to make room for the lower info panel drawn
					// further down.
					g.SetOrigin(g.GetOriginX(), g.GetOriginY() - 10);
				}
				g.PushOrigin(0, (!IsNetBattle()) ? 0 : (-10), false);
				// The off-screen battle image is centered vertically in a 240-high area and then
				// lowered 55 pixels; with a game height of 320 it lands at 40 + 55 = 95.
				g.DrawImage(offScreen_.Image, 0f, 55 + (view_.GetGameHeight() - 240) / 2);
				g.PopOrigin();
				if (MyFormBase.apdat_.player_.IsCheerBattle() || IsNetBattle())
				{
					g.SetOrigin(0, 0);
					// The fighter boxes use the same vertical centering; at height 320 this gives
					// 40 + 20 = 60, or 48 in a net battle after the 12-pixel lift.
					int boxY = (view_.GetGameHeight() - 240) / 2 + 20;
					if (IsNetBattle())
					{
						boxY -= 12;
					}
					Vector vector = netBattle_.GetLineFighter(netBattle_.force_[0], 0);
					int slot = 0;
					// The front-line fighters of force 0 are walked from last to first and laid
					// out leftward from the center column at 120, so slot 0 is at x 91 and slot 1
					// at x 61, plus the horizontal centering offset; the last fighter in the
					// vector sits nearest the center.
					for (int i = vector.Size() - 1; 0 <= i; i--)
					{
						SearchFighter fighter = (SearchFighter)vector.ElementAt(i);
						int x = 120 - (slot + 1) * 30 + 1 + (view_.GetGameWidth() - 240) / 2;
						DrawFighterBox(g, fighter, x, 1 + boxY);
						slot++;
					}
					vector = netBattle_.GetLineFighter(netBattle_.force_[1], 0);
					slot = 0;
					// Force 1 is laid out rightward from x 120 with the same 30-pixel step, slot 0
					// at 120 and slot 1 at 150, so the two lines meet at the center.
					for (int i = vector.Size() - 1; 0 <= i; i--)
					{
						SearchFighter fighter = (SearchFighter)vector.ElementAt(i);
						int x = 120 + slot * 30 + (view_.GetGameWidth() - 240) / 2;
						DrawFighterBox(g, fighter, x, 1 + boxY);
						slot++;
					}
					Lib.SetCenterOrigin(g);
				}
				else
				{
					MyFormBase.apdat_.DrawSubBox(g, 1, 13, 238, 40);
					g.SetColor(255, 255, 255);
					if (IsNetBattle())
					{
						// The player's own name comes from the first friend save string and the
						// opponent's from netBattleData_, unlike the local branch below, which
						// uses saveName_ and the ship data name.
						string text = FriendData.GetInstance().friSave_.strs[0].Get();
						if (MyFormBase.Jp())
						{
							g.DrawString(MyFormBase.LT("", text), 54f, 19f, 2);
							g.DrawString(MyFormBase.LT("<0>海賊団", netBattleData_.name_), 186f, 19f, 2);
						}
						else
						{
							// Outside Japanese, each name goes through TextLayout so it fits a 112
							// by 12 box; the second box starts 120 pixels right of the first.
							int x = 4;
							int y = 19;
							int width = 112;
							int height = 12;
							TextLayout.Draw(g, MyFormBase.LT("", text), x, y, width, height, Graphics.GetColorOfRGB(255, 255, 255), 0, 34);
							x += 120;
							TextLayout.Draw(g, MyFormBase.LT("<0>海賊団", netBattleData_.name_), x, y, width, height, Graphics.GetColorOfRGB(255, 255, 255), 0, 34);
						}
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(0)), 53f, 34f, 2);
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(1)), 186f, 34f, 2);
						// battleTime_ is shown as two fields split at 100, with the lower part
						// zero-padded to two digits: 1234 shows as 12 and 34, 905 as 9 and 05; at
						// zero or below a red time-up message replaces the counter.
						if (0 < netBattle_.battleTime_)
						{
							MyFormBase.apdat_.DrawNumImage(g, 56, netBattle_.battleTime_ / 100, 118, 36, 0, 4);
							MyFormBase.apdat_.resCom_.DrawSeb(g, 118f, 36f, 56, 10);
							MyFormBase.apdat_.DrawNumImage(g, 56, StringUtil.FormatString(string.Empty + netBattle_.battleTime_ % 100, 2, '0'), 133, 36, 0, 4);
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
							int x = 4;
							int y = 19;
							int width = 112;
							int height = 12;
							TextLayout.Draw(g, MyFormBase.apdat_.player_.saveName_, x, y, width, height, Graphics.GetColorOfRGB(255, 255, 255), 0, 34);
							x += 120;
							TextLayout.Draw(g, netBattle_.shipData_.name_, x, y, width, height, Graphics.GetColorOfRGB(255, 255, 255), 0, 34);
						}
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(0)), 53f, 34f, 2);
						g.DrawString(MyFormBase.LT("<0>人", string.Empty + netBattle_.GetTotalForceNum(1)), 186f, 34f, 2);
					}
				}
				DrawBattleCommandTelop(g, netBattle_);
				// The lower panel with both ranks, battle counts and a second timer is only drawn
				// for net battles and only when GameDefines.ISForShenHe is off; clipping is
				// cleared first so the panel is not cut by an earlier clip.
				if (!GameDefines.ISForShenHe && IsNetBattle())
				{
					g.ClearClip();
					MyFormBase.apdat_.DrawSubBox(g, 1, 168, 238, 37);
					if (0 < netBattle_.battleTime_)
					{
						g.SetColor(255, 255, 255);
						g.DrawString(Language.TranslateText("Net海賊ﾗﾝｸ ", true) + MyFormBase.apdat_.player_.netManager_.netBattleRank_, 54f, 172f, 2);
						g.DrawString(MyFormBase.LT("通算<0>戦", MyFormBase.apdat_.player_.netManager_.GetTotalBattleNum()), 54f, 189f, 2);
						g.DrawString(Language.TranslateText("Net海賊ﾗﾝｸ ", true) + netBattleData_.rank_, 187f, 172f, 2);
						g.DrawString(MyFormBase.LT("通算<0>戦", netBattleData_.GetTotalBattleNum()), 187f, 189f, 2);
						int offsetY = -7;
						MyFormBase.apdat_.DrawNumImage(g, 56, netBattle_.battleTime_ / 100, 118, 191 + offsetY, 0, 4);
						MyFormBase.apdat_.resCom_.DrawSeb(g, 118f, 191 + offsetY, 56, 10);
						MyFormBase.apdat_.DrawNumImage(g, 56, StringUtil.FormatString(string.Empty + netBattle_.battleTime_ % 100, 2, '0'), 133, 191 + offsetY, 0, 4);
					}
					else
					{
						g.SetColor(255, 0, 0);
						g.DrawStringBold(Language.TranslateText("時間切れ!!", true), 120f, 181f, Graphics.GetColorOfRGB(255, 255, 255), 2);
					}
					// The cheer bar goes at y 205 below the net panel, but at y 198 in a plain
					// cheer battle, which has no such panel.
					DrawCheerButton(g, 4, 205, netBattle_);
				}
				else if (MyFormBase.apdat_.player_.IsCheerBattle())
				{
					DrawCheerButton(g, 4, 198, netBattle_);
				}
			}
			DarkFadeDraw(g);
		}

		/// <summary>
		/// Anchor bits pick the reference point inside sprite 87: bit 2 centers horizontally and
		/// bit 4 right-aligns, bit 32 centers vertically and bit 64 bottom-aligns. Sprite entries 4
		/// and 5 serve as width and height, so a 60-wide sprite drawn at x 120 with anchor 2 starts
		/// at x 90. A keyID of -1 draws the button without a touch area.
		/// </summary>
		private void DrawExButton(Graphics g, string text, int color, int x, int y, int anchor, bool enable, int keyID)
		{
			int[] sprite = MyFormBase.apdat_.resWindow_.seb[87].GetSprite(0, 0);
			int width = sprite[4];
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
			else if ((anchor & 64) != 0)
			{
				y -= sprite[5];
			}
			MyFormBase.apdat_.resWindow_.DrawSeb(g, x, y, 87);
			g.SetColor(color);
			g.DrawString2(text, x + width / 2, y + 8, 2);
			if (keyID != -1)
			{
				GameView.AddTouch(g, 4, x, y, sprite[4], sprite[5], keyID);
			}
		}

		/// <summary>
		/// The shorter overloads fill in dummy false, selectIndex -1 and fontDraw true where they
		/// are not given.
		/// </summary>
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

		/// <summary>
		/// Draws the cheer point box followed by one 30 by 30 button per cheer command, each 32
		/// pixels apart starting 42 pixels right of x. With dummy set, the gauges, dimming and
		/// level are skipped and selectIndex picks a blinking button. With fontDraw false, labels
		/// and touch areas are left out, so DrawCheerButtonFont can supply them separately.
		/// </summary>
		private void DrawCheerButton(Graphics g, int x, int y, FieldBase battle, bool dummy, int selectIndex, bool fontDraw)
		{
			g.SetColor(121, 168, 250);
			g.DrawRect(x, y, 39f, 29f);
			int fontSize = AppData.isTH() ? 9 : 8;
			g.SetColor(52, 125, 255);
			g.FillRect(x + 1, y + 1, 38f, 28f);
			if (fontDraw)
			{
				g.SetColor(255, 255, 255);
				g.DrawString(LF(string.Empty + fontSize + ",,"), "声援", x + 20, y + 3, 2);
			}
			MyFormBase.apdat_.resWindow_.DrawSeb(g, x + 9, y + 17, 100);
			MyFormBase.apdat_.DrawNumImage(g, 37, battle.commandPoint_, x + 26, y + 17);
			int percent = 0;
			int gaugeWidth = 0;
			if (!dummy)
			{
				g.SetColor(8, 12, 62);
				g.FillRect(x + 8, y + 25, 26f, 2f);
				// The point gauge is commandGauge_ as a percentage of 1250, drawn on a 26-pixel
				// bar: 625 gives 50 percent and a 13-pixel fill. From 9 points up the bar is drawn
				// full whatever the gauge value.
				percent = Lib.GetRatio(battle.commandGauge_, 1250L);
				if (9 <= battle.commandPoint_)
				{
					percent = 100;
				}
				gaugeWidth = 26 * percent / 100;
				if (0 < gaugeWidth)
				{
					g.SetColor(255, 136, 40);
					g.FillRect(x + 8, y + 25, gaugeWidth, 2f);
				}
				int gaugeLevel = 1 + battle.GetGaugeAddLv();
				MyFormBase.apdat_.resCom_.DrawSeb(g, x + 9, y + 30 - 3 + 1, 45, 12);
				MyFormBase.apdat_.DrawNumImage(g, 45, gaugeLevel, x + 26 + 5, y + 30 - 3 + 1, 0, 4);
			}
			for (int i = 0; i < MyFormBase.apdat_.player_.GetCheerCommand().Size(); i++)
			{
				Cheer cheer = MyFormBase.apdat_.player_.GetCheerCommand().ElementAt(i);
				int commandPoint = battle.GetCommandPoint(cheer);
				int buttonX = x + 42 + i * 32;
				int buttonY = y;
				g.SetColor(120, 229, 255);
				g.DrawRect(buttonX, buttonY, 29f, 29f);
				bool selected = false;
				if (dummy && i == selectIndex)
				{
					selected = true;
				}
				// The selected dummy button alternates between two shades every 4 frames of
				// loopCounter_; every other button keeps the lighter shade.
				g.SetColor((!selected || loopCounter_ / 4 % 2 != 0) ? Graphics.GetColorOfRGB(54, 215, 255) : Graphics.GetColorOfRGB(24, 185, 225));
				g.FillRect(buttonX + 1, buttonY + 1, 28f, 28f);
				if (fontDraw)
				{
					if (MyFormBase.Jp())
					{
						g.SetColor(AppData.COLOR_FONT_BLACK);
						g.DrawString(cheer.name_, buttonX + 15, buttonY + 3, 2);
						g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, 96, 52) : Graphics.GetColorOfRGB(52, 96, 236));
						g.DrawString(cheer.effectName_, buttonX + 15, buttonY + 16, 2);
					}
					else
					{
						int textX = buttonX + 1 + 14;
						int textY = buttonY + 5;
						g.SetColor(AppData.COLOR_FONT_BLACK);
						g.DrawString(LF(string.Empty + fontSize + ",,+2"), cheer.name_, textX, textY, 2);
						g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, 96, 52) : Graphics.GetColorOfRGB(52, 96, 236));
						g.DrawString(LF(string.Empty + fontSize + ",,+2"), cheer.effectName_, buttonX + 15, buttonY + 16, 2);
					}
				}
				int index = 45;
				// When a command costs more than the current points, or its effect is still
				// running, the button is darkened with a half-transparent black fill and its cost
				// uses number sprite 46 instead of 45.
				if (!dummy && (battle.commandPoint_ < commandPoint || 0 < battle.battleCommandEffect_[i]))
				{
					Lib.FillAlpha(g, true, Lib.GetColorOfRGB(0, 0, 0), buttonX, buttonY, 30, 30, 128);
					index = 46;
				}
				// A running effect replaces the cost with a progress bar, battleCommandEffect_ as
				// a percentage of 1000 on the same 26-pixel width; 500 fills 13 pixels.
				if (0 < battle.battleCommandEffect_[i])
				{
					g.SetColor(8, 12, 62);
					g.FillRect(buttonX + 2, buttonY + 26 + 1, 26f, 2f);
					percent = Lib.GetRatio(battle.battleCommandEffect_[i], 1000L);
					gaugeWidth = 26 * percent / 100;
					if (0 < gaugeWidth)
					{
						g.SetColor(255, 136, 40);
						g.FillRect(buttonX + 2, buttonY + 26 + 1, gaugeWidth, 2f);
					}
				}
				else
				{
					// Command type 5 shows sprite 61 in place of its cost once cheerUpNum_ has
					// reached 9.
					if (cheer.type_ == 5 && 9 <= battle.cheerUpNum_)
					{
						MyFormBase.apdat_.resCom_.DrawSeb(g, buttonX + 26 - 16 + 5, buttonY + 24, 61);
					}
					else
					{
						MyFormBase.apdat_.DrawNumImage(g, index, commandPoint, buttonX + 26, buttonY + 24);
					}
					// A tap area is added only when the points cover the cost, the battle is in
					// its battle state and labels are drawn. A button with a running effect never
					// reaches this branch, so it cannot be tapped.
					if (battle.commandPoint_ >= commandPoint && battle.IsBattleState() && fontDraw)
					{
						GameView.AddTouch(g, 4, buttonX, buttonY, 30, 30, CHEER_COMMAND_KEY[i][0]);
					}
				}
			}
			// The reserved command, if any, gets a white double frame that grows by one pixel on
			// each side every other 4-frame step, which makes it pulse.
			if (cheerCommandReserve_ != -1)
			{
				int buttonX = x + 42 + cheerCommandReserve_ * 32;
				int buttonY = y;
				int shift = loopCounter_ / 4 % 2;
				int frameX = buttonX - shift;
				int frameY = buttonY - shift;
				int frameW = 30 + shift * 2;
				int frameH = 30 + shift * 2;
				g.SetColor(255, 255, 255);
				g.DrawRect(frameX - 1, frameY - 1, frameW + 2 - 1, frameH + 2 - 1);
				g.DrawRect(frameX, frameY, frameW - 1, frameH - 1);
			}
		}

		/// <summary>
		/// Draws only what DrawCheerButton leaves out when fontDraw is false: the title, each
		/// command's name and effect text, and the tap areas. The cost and battle-state checks
		/// match that method, and commands with a running effect get no tap area.
		/// </summary>
		private void DrawCheerButtonFont(Graphics g, int x, int y, FieldBase battle)
		{
			g.SetColor(255, 255, 255);
			g.DrawString(MyFormBase.LT("声援"), (float)(x + 20), (float)(y + 3), 2);
			for (int i = 0; i < MyFormBase.apdat_.player_.GetCheerCommand().Size(); i++)
			{
				Cheer cheer = MyFormBase.apdat_.player_.GetCheerCommand().ElementAt(i);
				int commandPoint = battle.GetCommandPoint(cheer);
				int buttonX = x + 42 + i * 32;
				int buttonY = y;
				if (MyFormBase.Jp())
				{
					g.SetColor(AppData.COLOR_FONT_BLACK);
					g.DrawString(cheer.name_, buttonX + 15, buttonY + 3, 2);
					g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, 96, 52) : Graphics.GetColorOfRGB(52, 96, 236));
					g.DrawString(cheer.effectName_, buttonX + 15, buttonY + 16, 2);
				}
				else
				{
					int textX = buttonX + 1 + 14;
					int textY = buttonY + 5;
					int fontSize = AppData.isTH() ? 9 : 8;
					g.SetColor(AppData.COLOR_FONT_BLACK);
					g.DrawString(LF(string.Empty + fontSize + ",,+2"), cheer.name_, textX, textY, 2);
					g.SetColor((cheer.nameColor_ == 0) ? Graphics.GetColorOfRGB(236, 96, 52) : Graphics.GetColorOfRGB(52, 96, 236));
					g.DrawString(LF(string.Empty + fontSize + ",,+2"), cheer.effectName_, buttonX + 15, buttonY + 16, 2);
				}
				if (0 < battle.battleCommandEffect_[i])
				{
					continue;
				}
				if (battle.commandPoint_ >= commandPoint && battle.IsBattleState())
				{
					GameView.AddTouch(g, 4, buttonX, buttonY, 30, 30, CHEER_COMMAND_KEY[i][0]);
				}
			}
		}

		/// <summary>
		/// A win sets mode_ 0 and a loss mode_ 1; value1_ 0 gives the result screen a single close
		/// entry, and the bonus array is kept in object_ until it is confirmed.
		/// </summary>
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
			subForm.value1_ = 0;
			subForm.object_ = bonus;
			return subForm;
		}

		/// <summary>
		/// Same as the friend variant except value1_ 1, which gives two choices: open the map or
		/// return to the home city.
		/// </summary>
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
			subForm.value1_ = 1;
			return subForm;
		}

		private void InitNetBattleResult()
		{
			MyFormBase.apdat_.PlayBgm(-1);
			// The sound effect follows the outcome stored in mode_, 37 for a win and 23 for a
			// loss.
			MyFormBase.apdat_.PlaySe((mode_ == 0) ? 37 : 23);
		}

		private bool ProNetBattleResult()
		{
			frame_++;
			// Up and down only toggle between the two entries when value1_ is set; with a single
			// entry select_ stays at 0.
			if ((int)value1_ != 0 && (canvas_.CheckKeyRepeat(131072) || canvas_.CheckKeyRepeat(524288)))
			{
				select_ = (select_ + 1) % 2;
			}
			if (canvas_.CheckKeyPulse(1048576))
			{
				// The bonus is added and saved only when the player confirms, and the form pops in
				// the same step, so it is applied once.
				if (object_ != null)
				{
					MyFormBase.apdat_.player_.netManager_.AddBonus((object[])object_);
					MyFormBase.apdat_.AutoSave();
				}
				// Entry 0 resets the ship storey and refreshes the map; entry 1 sends the current
				// ship to the first city in cityList_ and pushes form 28 before this form pops.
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
			DrawWinLoseBox(g, 56, 38, mode_ == 0);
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
			// The box grows 24 pixels for each line beyond two: 58 high for the two-line friend
			// version, 82 for the three-line net version.
			MyFormBase.apdat_.DrawSubBox(g, 13, 135, 213, 58 + (array.Length - 2) * 24);
			for (int i = 0; i < array.Length; i++)
			{
				// Only the command entries get a selectable area and the black-on-highlight
				// colour; the final win-loss tally line is always white text.
				if ((int)value1_ == 0 && i == 0 || (int)value1_ == 1 && (i == 0 || i == 1))
				{
					// Rows start at 185 + 24i - 42, so entry 0 sits at y 143 and entry 1 at y 167;
					// Drag(131072 | i) ties each row to its index.
					FillCommandArea(g, i == select_, 26, 185 + i * 24 - 6 + -36, 187, 16, Drag(131072 | i));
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
				// The bonus is drawn under the box, moved down with the extra rows, and frame_ is
				// passed so its display can animate.
				MyFormBase.apdat_.player_.netManager_.DrawBonus(g, (object[])object_, 120, 193 + (array.Length - 2) * 24, frame_);
			}
		}

		private void InitMedalBank()
		{
		}

		private bool ProMedalBank()
		{
			// The forms underneath are redrawn from this Pro method before input is read.
			formMan_.DrawAllForms();
			if (canvas_.CheckKeyRepeat(131072) || canvas_.CheckKeyRepeat(524288))
			{
				select_ = (select_ + 1) % 2;
			}
			if (canvas_.CheckKeyPulse(1048576))
			{
				if (select_ == 0)
				{
					// room is how far research point kind 1 is below its maximum, and the
					// withdrawal is the smaller of room and the bank balance: max 100, current 90
					// and bank 25 moves 10 and leaves 15 in the bank. With no room, confirming
					// just closes.
					int room = MyFormBase.apdat_.player_.GetResearchPointMax(1) - MyFormBase.apdat_.player_.GetResearchPoint(1);
					if (0 < room)
					{
						int amount = 0;
						if (MyFormBase.apdat_.player_.medalBank_.Get() <= room)
						{
							amount = MyFormBase.apdat_.player_.medalBank_.Get();
						}
						else
						{
							amount = room;
						}
						MyFormBase.apdat_.player_.medalBank_.Add(-amount);
						MyFormBase.apdat_.player_.AddResearchPoint(0, 1, amount);
						MonkeyGameLog.SendPlayerCoinData(0 + "", amount + "", MyFormBase.apdat_.GetMedal() + "", "SFProMedalBank", "1");
					}
				}
				return Pop();
			}
			// Soft label 3 closes the screen without withdrawing anything.
			if (MyFormBase.apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			return true;
		}

		private void DrawMedalBank(Graphics g)
		{
			// The same smaller-of calculation as ProMedalBank is repeated here so the label shows
			// exactly the amount that confirming will move.
			int room = MyFormBase.apdat_.player_.GetResearchPointMax(1) - MyFormBase.apdat_.player_.GetResearchPoint(1);
			string text = string.Empty;
			int amount;
			if (room <= 0)
			{
				text = Language.TranslateText("引落せません", true);
			}
			else
			{
				amount = 0;
				if (MyFormBase.apdat_.player_.medalBank_.Get() <= room)
				{
					amount = MyFormBase.apdat_.player_.medalBank_.Get();
				}
				else
				{
					amount = room;
				}
				text = MyFormBase.LT("", amount);
			}
			string[] commands = new string[]
			{
				text,
				Language.TranslateText("戻る", true)
			};
			int[] rect = DrawSubCommandBox(g, MyFormBase.LT("残り <0>枚", string.Empty + MyFormBase.apdat_.player_.medalBank_), commands, select_, 131072);
			int boxX = rect[0];
			int boxW = rect[2];
			// Two notes are drawn: the first 26 pixels above the command box and the second just
			// below it, at its top plus its height. Each 214-wide mini box is centered on the
			// command box.
			for (int i = 0; i < 2; i++)
			{
				int noteY = rect[1];
				string note = string.Empty;
				if (i == 0)
				{
					noteY -= 26;
					note = Language.TranslateText("あふれたメダルの保管庫", true);
				}
				if (i == 1)
				{
					noteY += rect[3];
					note = Language.TranslateText("消費してから受け取って下さい", true);
				}
				MyFormBase.DrawMiniBox(g, boxX + (boxW - 214) / 2, noteY + 4, 214);
				g.SetColor(AppData.COLOR_FONT_BLACK);
				g.DrawString(note, boxX + boxW / 2, noteY + 4 + 4, 2);
			}
		}

		private void InitNetRankUp()
		{
			ary1_ = new Vector();
			// The message shows the rank plus one because the rank itself is not raised until the
			// player confirms in ProNetRankUp.
			textAry_ = new string[]
			{
				MyFormBase.LT("Net海賊ﾗﾝｸ <0>に昇格!", (long)(MyFormBase.apdat_.player_.netManager_.netBattleRank_ + 1)),
				Language.TranslateText("ご褒美にﾒﾀﾞﾙ10枚ｹﾞｯﾄ!", true)
			};
			jingle_ = 44;
			Vector vector = MyFormBase.apdat_.player_.GetSearchForce(false);
			// The two crew members are picked independently at random from the search force, so
			// both sides can show the same person.
			leftHuman_ = (Human)vector.ElementAt(Lib.Random(vector.Size()));
			rightHuman_ = (Human)vector.ElementAt(Lib.Random(vector.Size()));
			SetEvent(0);
		}

		private bool ProNetRankUp()
		{
			frame_++;
			// Input is ignored for the first 16 frames, about as long as the text reveal takes.
			// Confirming resets the net exp, raises the rank, grants the 10 medals the text
			// promised, saves and logs it. It then replaces this form with the net battle data
			// form.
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
			MyFormBase.DrawMiniBox(g, 51, 34, 126);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(Language.TranslateText("週一回の報告", true), 114f, 37f, 2);
			// Each crew animation loops over the full frame count of its body sprite, 26 for the
			// left and 27 for the right.
			leftHuman_.crew_.Draw(g, 37, 98, 0, 26, loopCounter_ % MyFormBase.apdat_.resBody_.seb[26].GetMaxFrame());
			rightHuman_.crew_.Draw(g, 189, 98, 0, 27, loopCounter_ % MyFormBase.apdat_.resBody_.seb[27].GetMaxFrame());
			MyFormBase.apdat_.DrawSubBox(g, 8, 108, 213, 66);
			g.SetColor(255, 255, 255);
			// The text area is revealed 4 pixels per frame and capped at 66, the box height, so it
			// is fully shown from frame 17.
			int clipHeight = frame_ * 4;
			if (66 < clipHeight)
			{
				clipHeight = 66;
			}
			g.SetClip(8f, 108f, 213f, clipHeight);
			for (int i = 0; i < textAry_.Length; i++)
			{
				g.DrawString(textAry_[i], 114f, 126 + i * 18, 2);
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
			// The first call only advances processStep_, so the save itself runs on the next call
			// rather than on the first.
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
					// A failed save shows an error dialog and the form still pops, so a failure
					// never leaves the save screen stuck open.
					Push(MakeDialog(Language.TranslateText("セーブに失敗しました", true)));
					return Pop();
				}
			}
			return true;
		}

		private void DrawAutoSave(Graphics g)
		{
			int[] sprite = MyFormBase.apdat_.resCom_.seb[92].GetSprite(0, 0);
			// The save icon is right-aligned 2 pixels inside the centered 240-wide area and 4
			// pixels above the bottom edge.
			int x = (view_.GetGameWidth() - 240) / 2 + (240 - sprite[4] - 2);
			int y = view_.GetGameHeight() - sprite[5] - 4;
			MyFormBase.apdat_.resCom_.DrawSeb(g, x, y, 92);
			int barWidth = sprite[4];
			// The progress bar is saveLine_ as a percentage of 28 applied to the icon width: 14
			// fills half, and nothing is drawn at zero.
			int ratio = Lib.GetRatio(MyFormBase.apdat_.saveLine_, 28L);
			barWidth = barWidth * ratio / 100;
			if (0 < barWidth)
			{
				g.SetColor(25, 255, 25);
				g.FillRect(x, y + sprite[5] + 1, barWidth, 2f);
			}
		}

		/// <summary>
		/// All picture book setup is left to SetPictureBook.
		/// </summary>
		private void InitPictureBook()
		{
			SetPictureBook();
		}
	}
}
