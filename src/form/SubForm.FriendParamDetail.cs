/*
 * Draws the detail panel for one member of the list in ary1_, picked by value1_, in a layout
 * chosen by mode_, processStep_, select_ and page_. When select_ is 1 in modes 0, 2 and 3, it
 * draws a knowledge list and returns early. Otherwise it draws a parameter box and portrait, then
 * one of two pages: a status page (job, EXP, skills, equipment) or an equipment page. The
 * equipment page opens a full-screen equipment picker in mode 1, step 1. The method only reads
 * form fields; it draws, registers touch regions and moves the graphics origin. Bottom command
 * boxes and the mode 3 sub-command overlays come last, so they sit on top.
 */
using System;
using bririlin.unity.ui;
using bririlin.unity.util;
using data;
using form;
using ext.util;
using java.lang;
using bririlin.unity.graph;
using util;
using bririlin.unity;
using java.util;
using main;
using cfg;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// Every branch reads the same selected crew. Layout values (title, h, marginY, isBackDrop)
		/// are worked out first, then each page draws at fixed pixel coordinates relative to the
		/// window.
		/// </summary>
		private void DrawFriendParamDetail (bririlin.unity.ui.Graphics g)
		{
			// Touch code 4 is registered before any drawing for modes 2 and 3 at step 0. Mode 2
			// registers it again for steps 1 to 3 further down.
			if (this.mode_ == 2 && this.processStep_ == 0 || this.mode_ == 3 && this.processStep_ == 0) {
				surface.GameView.AddTouch (4);
			}
			
			Vector		v = ary1_;
			// value1_ is cast to int and used as an index into ary1_. The element must be a
			// game.Human, and its crew_ is what every later section draws.
			game.Crew	crew = ((game.Human)v.ElementAt ((int)value1_)).crew_;
			
			string 	str  = string.Empty;
			bool	canselView = true;
			// These are the equipment-page cases. isBackDrop is passed to DrawWindow, shifts the
			// parameter box up 9 pixels through marginY, and selects the taller sub frame and the
			// level meter under the portrait.
			bool	isBackDrop = mode_ == 1 || mode_ == 0 && processStep_ == 1 || mode_ == 3 && page_ == 1;
			bool	isBattle = false;
			int 	h = 0;
			
			// Modes 0 and 3 raise the window 8 pixels through h. h also feeds the window Y and the
			// picker's listY.
			if (mode_ == 0 || mode_ == 3) {
				h = -8;
				str = Language.TranslateText ("強さを見る", true);
				// select_ 1 is the knowledge page. The job change count is appended only when it
				// is positive, so a count of 0 leaves the title bare.
				if (select_ == 1) {
					str = Language.TranslateText ("知識の状態", true);
					int n = crew.GetJobChangeNum ();
					if (0 < n) {
						str += LT ("　", n);
					}
				}
				// The mode 3 status page gets its own title and sets isBattle. isBattle later lets
				// it draw the bottom job skill box the way mode 0 does.
				if (mode_ == 3 && select_ == 0 && !isBackDrop) {
					str = Language.TranslateText ("タッチでコマンド", true);
					isBattle = true;
				}
			} else if (mode_ == 1) {
				str = Language.TranslateText ("装備変更", true);
				if (1 == processStep_) {
					canselView = false;
				}
			} else if (mode_ == 2) {
				// When value7_ is 0 and no item is held, the title carries a page counter. For
				// example, page_ 0 of pagesNum_ 3 reads "1/3".
				if (0 == (int)value7_) {
					str = object_ == null ? Language.TranslateText ("クエスト経験値 ", true) + (page_ + 1) + "/" + pagesNum_ : Language.TranslateText ("アイテムを使う", true);
				} else {
					str = Language.TranslateText ("アイテムを使う", true) + (page_ + 1) + "/" + pagesNum_;
				}
				// In mode 2 the cancel mark shows only at step 0. canselView also freezes the body
				// animation and hides the scroll bars when false.
				canselView = 0 == processStep_;
			}
			
			// value2_ is the equipment row being edited (it is read through GetEquip((int)value2_)
			// below). At mode 1 step 1, the window is raised 27 pixels only for a nonzero row.
			if (mode_ == 1) {
				if (0 == processStep_) {
					h = -27;
				} else if (1 == processStep_) {
					h = 0 != (int)value2_ ? -27 : 0;
				}
			}

			// value1_ and v.Size() are passed as the position and the count for the window's list
			// indicator.
			DrawWindow (g, LIST_WINDOW_W, 181, 0,
				WINDOW_OFFSET_Y + h,
				str, (int)value1_, v.Size (), true, isBackDrop, canselView);

			// This is the knowledge page. It ends in a return, so none of the parameter, status or
			// equipment drawing below runs for it.
			if (1 == select_ && (mode_ == 0 || mode_ == 2 || mode_ == 3)) {
				if (canselView) {
					DrawScroll (g, 216, 22, 130, 2, 1);
				}
				
				g.SetColor (191, 172, 147);
				g.DrawRect (16, 20, 193, 132);
				g.SetColor (241, 232, 216);
				g.DrawRect (17, 21, 191, 130);
				g.SetColor (246, 247, 243);
				g.FillRect (18, 22, 190, 129);
				
				int row = 0;
				// Each knowledge index is visited in order. Entries with no EXP and no level are
				// skipped, except in mode 2 with an item held, where every entry is listed so the
				// item's targets can be marked. row counts the drawn entries, and each entry sits
				// 19 pixels below the last.
				for (int s = 0; s < crew.knowExp_.Length; s++) {
					if (mode_ != 2 || object_ == null) {
						if ((int)crew.knowExp_[s] <= 0 && (int)crew.knowLv_[s] <= 0) {
							continue;
						}
					}
					
					bool draw = true;
					// The cast yields null when object_ is null. item is dereferenced only after
					// object_ != null has been checked.
					data.ItemData item = (data.ItemData)object_;
					if (mode_ == 2 && object_ != null && item.IsKnowUp ()) {
						if (item.GetKnowUpType () == s || item.IsAllKnowUp ()) {
							// The targeted icon blinks in 8-frame halves. A loopCounter_ of 0 to 7
							// shows it, 8 to 15 hides it, and the pattern repeats.
							draw = loopCounter_ / 8 % 2 == 0;
						}
					}
					
					if (draw) {
						AppData.DrawKnowIcon (g, s, 23, 23 + row * 19);
					}
					
					g.SetColor (AppData.COLOR_FONT_BLACK);
					g.DrawString (AppData.KNOW_STR_LIST [s], 41, 24 + row * 19);
					
					if (0 < (int)crew.knowLv_[s]) {
						// A maxed level uses number image 31, otherwise 27. Maxed levels are also
						// drawn 1 pixel higher.
						int col = !crew.IsKnowLvMax (s) ? 31 : 27;
						apdat_.DrawNumImage (g, col, (int)crew.knowLv_[s], 140, 25 + (!crew.IsKnowLvMax (s) ? 0 : -1) + row * 19, 0, 2);
					}
					
					crew.DrawKnowMater (g, s, 151, 24 + row * 19);
					
					// value6_ above zero draws an effect over the level of each knowledge that the
					// held item raises.
					if (mode_ == 2 && 0 < (int)value6_ && object_ != null) {
						if (item.GetKnowUpType () == s || item.IsAllKnowUp ()) {
							apdat_.DrawEffect (g, 140, 25 + row * 19 + 4, 24, (int)value6_);
						}
					}
					
					g.SetColor (241, 232, 216);
					g.FillRect (18, 39 + row * 19, 190, 1);
					row++ ;
				}
				
				// No entries drawn leaves row at 0, so a centred empty-list message is shown
				// instead.
				if (0 == row) {
					g.SetColor (AppData.COLOR_FONT_BLACK);
					g.DrawString (Language.TranslateText ("取得知識はありません", true), 114, 43, 2);
				}

				if (mode_ == 2 && object_ != null) {
					DrawUseItemNumBox (g, 7, 157, (data.ItemData)object_);
				} else {
					DrawMiniBox (g, 7, 157, 214);
					g.SetColor (AppData.COLOR_FONT_BLACK);
					g.DrawString2 (Language.TranslateText ("知識ｱｯﾌﾟで<co=0,84,255>変更可能ｼﾞｮﾌﾞ</co>が増加", true), 114, 160, 2);
				}
				
				// These overlays repeat the ones at the end of the method, because the early
				// return below would otherwise skip them.
				if (mode_ == 3) {
					if (1 == processStep_) {
						DrawSubCommand (g, ary2_, 1441792, focus_, ary1_, 0, false);
					} else if (2 == processStep_) {
						DrawSubCommandCheckBox (g, Language.TranslateText ("行動選択", true), (game.Human)v.ElementAt (0), (int)value8_, 2097152);
					}
				}
				return;
			}

			
			
			int marginY = 0;
			if (isBackDrop) {
				marginY = -9;
			}
			// In mode 2, step 1, list1_ and value3_ go to the parameter box as well. value3_ also
			// drives the EXP rise timing below.
			if (mode_ == 2 && processStep_ == 1) {
				DrawParamBox (g, (game.Human)v.ElementAt ((int)value1_), 15, 22 + marginY, list1_, (int)value3_);
			} else {
				DrawParamBox (g, (game.Human)v.ElementAt ((int)value1_), 15, 22 + marginY);
			}
			
			//顔
			
			if (crew is game.Character) {
				// A character gets a 47-by-76 portrait frame on the left, filled from
				// resEvent_.img[0].
				g.SetColor (167, 94, 66);
				g.DrawRect (16, 76, 47, 76);
				g.DrawImage (resEvent_.img[0], 17, 77, 81, 4, 46, 75);
				// forceID_ is shown plus one, so ID 0 is displayed as 1. Outside Jp() the number
				// moves 3 pixels right.
				if (((game.Human)v.ElementAt ((int)value1_)).IsForce ()) {
					apdat_.resWindow_.DrawSeb (g, 17, 140, 32, 0);
					apdat_.DrawNumImage (g, 30, ((game.Human)v.ElementAt ((int)value1_)).forceID_ + 1, 53 + (!Jp () ? 3 : 0) + 8, 141, 0, 4);
				}
				
				// A dead crew's portrait is darkened with an alpha fill over the same rectangle.
				if (crew.IsDead ()) {
					Lib.FillAlpha (g, Lib.GetColorOfRGB (0, 0, 0), 17, 77, 46, 75);
				}
			} else if (crew is game.Monster) {
				g.SetColor (167, 94, 66);
				g.DrawRect (16, 76, 193, 76);
				// The clip keeps the monster picture inside its 192-by-75 frame. It is cleared
				// right after.
				g.SetClip (17, 77, 192, 75);
				resEvent_.DrawSeb (g, 17, 77, 0);
				g.ClearClip ();
				
				if (crew.IsDead ()) {
					Lib.FillAlpha (g, Lib.GetColorOfRGB (0, 0, 0), 17, 77, 192, 75);
				}
			}

			if (crew is game.Character) {
				g.SetColor (244, 240, 234);
				for (int i = 0; i < 3; i++) {
					g.FillRect (66, 94 + i * 19, 141, 3);
				}
				g.FillRect (95, 78, 2, 73);

				g.SetColor (241, 232, 216);
				for (int i = 0; i < 3; i++) {
					g.FillRect (66, 95 + i * 19, 141, 1);
				}
				
				// surprise stays -1, meaning no balloon, unless type_ is 0 and GetHeavyFukidashi
				// returns something else.
				int surprise = -1;
				if (crew.type_ == 0) {
					// The body animation holds frame 0 while canselView is false. Otherwise it
					// cycles frame_ modulo the frame count of sequence 5.
					crew.Draw (g, 39, 140, 0, 5, !canselView ? 0 : frame_ % apdat_.resBody_.seb[5].GetMaxFrame ());
					surprise = ((game.Character)crew).GetHeavyFukidashi ();
				} else if (crew.type_ == 1) {
					crew.Draw (g, 39, 140, 0, 3, frame_ % apdat_.resEnemy_.seb[3].GetMaxFrame ());
				}
				
				// Death balloon 5 takes priority. The surprise balloon is drawn only when
				// humanCharaIndex_ is not -1, and outside Jp() it uses a shifted placement.
				if (crew.IsDead ()) {
					data.Balloon.DrawFukidashi (g, 5, 39, 110);
				} else if (surprise != -1 && -1 != humanCharaIndex_) {
					if (Jp ()) {
						data.Balloon.DrawFukidashi (g, surprise, 39, 110);
					} else {
						data.Balloon.DrawFukidashi (g, surprise, 34, 110, -9, -9);
					}
				}
				
				// The equipment-page layouts hide the status rows, so the level and EXP meter are
				// drawn under the portrait instead.
				if (isBackDrop) {
					int lv = crew.GetLv ();
					int ratio = crew.GetNextExpRatio ();

					int x = 18;
					int y = 153;
					apdat_.resCom_.DrawSeb (g, x + 9, y + 3 + 1, 37, 12);
					apdat_.DrawNumImage (g, 37, lv, x + 29, y + 3 + 1, 0, 4);
					if (crew is game.Character && ((game.Character)crew).IsJobLvMax ()) {
						apdat_.resWindow_.DrawSeb (g, x + 29 + 1, y + 2, 53);
					}
					
					Lib.DrawMater (g, apdat_.resWindow_, 8, x + 11 - 1, y + 13, ratio);
				}
				
				// The sub frame is 111 pixels tall on equipment pages to enclose the equipment
				// rows, and 77 pixels tall otherwise.
				if (isBackDrop) {
					DrawWindowSubFrame (g, 65, 75 + marginY, 145, 111);
				} else {
					DrawWindowSubFrame (g, 65, 75 + marginY, 145, 77);
				}
				
			} else if (crew is game.Monster) {
				// The level label and number are spread apart by lvOffsetX when GetNumWidth of the
				// level exceeds 3. The label moves 4 pixels left and the number 4 pixels right.
				crew.Draw (g, 112, 146, 0, 3, frame_ % apdat_.resEnemy_.seb[3].GetMaxFrame ());
				
				int lvOffsetX = Lib.GetNumWidth (crew.GetLv ()) <= 3 ? 0 : 8;
				data.Balloon.DrawFukidashi (g, -(28 + lvOffsetX), 113, 117);
				apdat_.resWindow_.DrawSeb (g, 95 - lvOffsetX / 2, 100, 13);
				apdat_.DrawNumImage (g, 31, crew.GetLv (), 133 + lvOffsetX / 2, 99, 0, 4);
			}

			// These are the status-page cases: mode 0 step 0, mode 3 page 0, or any mode 2 step.
			// The && operators bind before ||.
			if (mode_ == 0 && processStep_ == 0 || (mode_ == 3 && page_ == 0 || mode_ == 2)) {
				if (1 != select_ && (mode_ == 0 || mode_ == 2 || mode_ == 3)) {
					if (canselView && crew is game.Character) {
						DrawScroll (g, 216, 22, 130, 2, 1);
					}
				}

				if (crew is game.Character) {
					// There are four label rows. The skill and equipment rows draw values only
					// when type_ is 0.
					string[]	colls = new string[] { Language.TranslateText ("職業", true), Language.TranslateText ("EXP", true), Language.TranslateText ("ｽｷﾙ", true), Language.TranslateText ("装備", true) };
					
					for (int row = 0; row < colls.Length; row++) {
						g.SetColor (163, 176, 181);
						g.DrawString (colls [row], 69, 81 + row * 19 - 1);
						
						if (0 == row) {
							g.SetColor (122, 171, 194);
							g.DrawString (LF ("10,,+1"), crew.GetJobName (), 106, 81);
							apdat_.resWindow_.DrawSeb (g, 171, 82, 13);
							apdat_.DrawNumImage (g, 31, crew.GetLv (), 202, 81, 0, 4);
							
						} else if (1 == row) {
							// At maximum level a fixed sprite replaces the remaining-EXP number.
							Lib.DrawMater (g, apdat_.resWindow_, 9, 105, 101, crew.GetNextExpRatio ());
							
							if (crew.IsLvMax ()) {
								apdat_.resCom_.DrawSeb (g, 177, 100, 10);
							} else {
								apdat_.DrawNumImage (g, 31, crew.GetNextExp (), 201, 100, 0, 4); //次まで
							}
							
							// This animates the EXP gained, value4_. During step 1, riseFrame is
							// value3_ - 21; every other step uses 5, which is the resting
							// position. With value3_ 23, riseFrame is 2 and the offset comes from
							// Graph.Easing. A value3_ of 21 or less draws nothing, and 26 or more
							// gives offset 0. The clip keeps the rising text inside the row.
							if (mode_ == 2) {
								g.SetClip (66, 95, 143, 20);
								
								int riseFrame;
								
								if (processStep_ != 1) {
									riseFrame = 5;
								} else {
									riseFrame = (int)value3_ - 21;
								}
								
								if (0 < riseFrame && 0 < (int)value4_) {
									int riseOffsetY = 0;
									if (riseFrame < 5) {
										riseOffsetY = Graph.Easing (20, 00, 5, riseFrame, 79);
									}
									
									int x = 128;
									int y = 100;
									// The label sits left of the number by half its width. For
									// value4_ 250 with a width of 3, it is placed at 128 - 8 - 12
									// - 1 = 107.
									apdat_.resCom_.DrawSeb (g, x - 8 - Lib.GetNumWidth ((int)value4_) * 8 / 2 - 1, y + 1 + riseOffsetY, 30, 14);
									apdat_.DrawNumImage (g, 30, (int)value4_, x, y + riseOffsetY, 0, 2);
								}
								
								g.ClearClip ();
								
								// From step 3 on, diff is the current level minus select2_ and is
								// shown only when positive. For example, level 12 with select2_ 10
								// shows 2.
								if (3 <= processStep_) {
									if (0 < (int)value6_) {
										apdat_.resWindow_.DrawSeb (g, 163, 69, 46);
										apdat_.DrawEffect (g, 163 + 30, 94 - 11, 24, (int)value6_);
									}
									
									int diff = crew.GetLv () - select2_;
									if (0 < diff) {
										apdat_.resCom_.DrawSeb (g, 206, 82, 30, 14);
										apdat_.DrawNumImage (g, 30, diff, 215, 81);
									}
								}
								
								// A bonus marker appears when weekly bonus 8 or the subscription
								// bonus is active.
								if (apdat_.player_.CheckWeeklyBonus (8) || apdat_.IsSubscriptionBonus ()) {
									apdat_.resGame_.DrawSeb (g, 75, 81 + row * 19 - 1 - 3, 81);
								}
							}
						} else if (2 == row && crew.type_ == 0) {
							DrawSkillSlot (g, (game.Character)crew, 107, 117);
							
						} else if (3 == row && crew.type_ == 0) {
							// Slots are drawn 20 pixels apart. An id outside equipList_ gives an
							// empty box. A valid id that fails the job's weight check gets a
							// warning sprite over its icon.
							for (int slot = 0; slot < ((game.Character)crew).equip_.Length; slot++) {
								int id = (int)((game.Character)crew).equip_[slot];
								if (Lib.CheckLength (apdat_.equipList_, id)) {
									apdat_.equipList_[id].DrawIcon (g, 107 + slot * 20, 136, false);
									
									if (!((game.Character)crew).GetJob ().CheckWeight (apdat_.equipList_[id], crew)) {
										apdat_.resWindow_.DrawSeb (g, 107 + slot * 20 + 2, 138, 44, 0);
									}
								} else {
									DrawSkillBox(g, 107 + slot * 20, 136);
								}
							}
						}
					}
				} else if (crew is game.Monster) {
					
					g.SetColor (225, 243, 248);
					g.DrawRect (41, 78, 148, 16);
					g.SetColor (150, 233, 255);
					g.FillRect (42, 79, 147, 15);
					
					g.SetColor (128, 128, 128);
					g.DrawString (Language.TranslateText ("EXP", true), 57, 81);
					
					// The monster's EXP row reuses the character's coordinates, moved by these two
					// offsets.
					int offsetRatioX = -17;
					int offsetRatioY = -19;
					Lib.DrawMater (g, apdat_.resWindow_, 9,
						105 + offsetRatioX,
						101 + offsetRatioY,
						crew.GetNextExpRatio ());
					
					if (crew.IsLvMax ()) {
						apdat_.resCom_.DrawSeb (g, 177 + offsetRatioX, 100 + offsetRatioY, 10);
					} else {
						apdat_.DrawNumImage (g, 31, crew.GetNextExp (), 201 + offsetRatioX, 100 + offsetRatioY, 0, 4); //次まで
					}

					// This is the same rise animation as the character version, with every
					// coordinate moved by the offsets.
					if (mode_ == 2) {
						g.SetClip (42, 79, 147, 15);
						
						int riseFrame;
						
						if (processStep_ != 1) {
							riseFrame = 5;
						} else {
							riseFrame = (int)value3_ - 21;
						}
						
						if (0 < riseFrame && 0 < (int)value4_) {
							int riseOffsetY = 0;
							if (riseFrame < 5) {
								riseOffsetY = Graph.Easing (20, 00, 5, riseFrame, 79);
							}
							
							int x = 128 + offsetRatioX;
							int y = 100 + offsetRatioY;
							apdat_.resCom_.DrawSeb (g, x - 8 - Lib.GetNumWidth ((int)value4_) * 8 / 2 - 1, y + 1 + riseOffsetY, 30, 14);
							apdat_.DrawNumImage (g, 30, (int)value4_, x, y + riseOffsetY, 0, 2);
						}
						
						g.ClearClip ();
						
						if (3 <= processStep_) {
							if (0 < (int)value6_) {
								apdat_.resWindow_.DrawSeb (g, 89, 88, 46);
								apdat_.DrawEffect (g, 124, 106, 24, (int)value6_);
							}
							
							int diff = crew.GetLv () - select2_;
							if (0 < diff) {
								// lvOffsetX matches the one used beside the monster, so the gain
								// sits next to the level number.
								int lvOffsetX = Lib.GetNumWidth (crew.GetLv ()) <= 3 ? 0 : 8;
								apdat_.resCom_.DrawSeb (g, 133 + lvOffsetX, 100, 30, 14);
								apdat_.DrawNumImage (g, 30, diff, 142 + lvOffsetX, 99);
							}
						}
					}
				}
				
				
				// Steps 0, -1 and -2 show the item count box when an item is held. Step 3 shows a
				// sprite once value3_ passes 30.
				if (mode_ == 2) {
					if (0 == processStep_ || -1 == processStep_ || -2 == processStep_) {
						if (object_ != null) {
							DrawUseItemNumBox (g, 7, 157, (data.ItemData)object_);
						}
						
					} else if (3 == processStep_ && 30 < (int)value3_) {
						apdat_.resCom_.DrawSeb (g, 202, 155, 36);
					}
					
					if (1 == processStep_ || 2 == processStep_ || 3 == processStep_) {
						surface.GameView.AddTouch (4);
					}
					
					if (crew is game.Character) {
						DrawJobExSkillBox (g, (game.Character)crew, 7, 179);
					}
				}
				
				if (crew is game.Monster) {
					DrawMiniBox (g, 7, 180, 214);
					g.SetColor (AppData.COLOR_FONT_BLACK);
					g.DrawString2 (Language.TranslateText ("職業:<co=255,0,0>魔物使い</co>とｸｴｽﾄに参加できる", true), 114, 183, 2);
				}
				
				// The negative steps open a select box using the held item's name and count, so
				// object_ is dereferenced here.
				if (mode_ == 2) {
					if (-1 == processStep_ || -2 == processStep_) {
						data.ItemData item = (data.ItemData)object_;
						
						SelectBox (g, item.name_, item.GetNum (), Language.TranslateText ("決定", true));
					}
				}
			} else if (mode_ == 1 || (mode_ == 0 && processStep_ == 1) || (mode_ == 3 && page_ == 1)) {
				// This is the equipment page. Modes 0 and 3 keep a scroll bar; mode 1 does not.
				if (mode_ == 0 || mode_ == 3) {
					DrawScroll (g, 216, 22, 130, 2, 1);
				}
				
				// backDrop is true only for mode 1. It alone enables the selectable rows, the
				// parameter box and the picker, even though isBackDrop covers more modes.
				bool backDrop = mode_ == 1;
				
				// A type 1 crew cannot equip, so the method returns here. This also skips the
				// bottom commands and the mode 3 overlays.
				if (crew.type_ == 1) {
					g.SetColor (255, 0, 0);
					g.DrawString (Language.TranslateText ("装備できません", true), 137, 81, 2);
					return;
				} else {
					game.Character ch = (game.Character)crew;
					data.Job job = ch.GetJob ();
					data.Skill force = null;
					
					// The first skill in skillList_ with type_ 28 is found; its name fills the
					// locked-row message.
					for (int i = 0; i < apdat_.skillList_.Length; i++) {
						data.Skill s = apdat_.skillList_[i];
						
						if (s.type_ == 28) {
							force = s;
							break;
						}
					}
					
					// Class rows are 22 pixels apart. In mode 1 step 0, each row is registered for
					// drag with (15 << 16) | row; row 2 gives 983042. The row equal to value2_ is
					// highlighted.
					for (int row = 0; row < data.EquipData.classList.Length; row++) {
						if (backDrop && 0 == processStep_) {
							FillCommandArea (g, (int)value2_ == row ? backDrop : false, 67, 78 + row * 22 + marginY, 139, 15, 0 == processStep_, Drag ((15 << 16) | row));
						}

						string cls = data.EquipData.classList [row];
						int tab = row;

						// Row 1 is locked while the character has no set skill of type 28. The
						// name is substituted for <0>. Jp() draws one centred line; otherwise
						// TextLayout wraps it into 145 pixels.
						if (row == 1 && ch.GetSetSkill (28) == null) {
							Lib.FillAlpha (g, Lib.GetColorOfRGB (64, 64, 64), 67, 78 + row * 22 + marginY, 139, 15);
							
							g.SetColor (AppData.COLOR_FONT_BLACK);
							
							string skillStr = Language.TranslateText ("ｽｷﾙ｢<co=0,0,255><0></co>｣が必要", true);
							
							if (Jp ()) {
								g.DrawString2 (
									StringUtil.Replace (skillStr, force.name_),
									137, 79 + row * 22 + marginY, 2);
								
							} else {
								int lineHeight = 16;
								
								bririlin.unity.ui.TextLayout.Draw (
									g, StringUtil.Replace (skillStr, force.name_), 65, 79 + row * 22 + marginY, 145, lineHeight - 4,
									AppData.COLOR_FONT_BLACK, 0, 34);
							}
							
						} else {
							g.SetColor (163, 176, 181);
							g.DrawString (LF ("9,-1,+2"), cls, 70, 79 + row * 22 + marginY);
							
							// The row index doubles as the equipment slot, so row and slot order
							// match classList.
							data.EquipData equip = ch.GetEquip (tab);
							if (equip != null) {
								equip.DrawIcon (g, 96, 78 + row * 22 - 1 + marginY, false);
								
								if (!job.CheckWeight (equip, ch)) {
									apdat_.resWindow_.DrawSeb (g, 98, 78 + row * 22 + marginY, 44, 0);
								}
								
								g.SetColor (AppData.COLOR_FONT_BLACK);
								g.DrawString (LF ("9,,+2"), equip.name_, 113, 79 + row * 22 + marginY);
								apdat_.DrawNumImage (g, 37, equip.GetLv (), 201, 83 + row * 22 + marginY, 0, 4);
							} else {
								DrawEquipBox (g, 96, 78 + row * 22 - 1 + marginY);
								g.SetColor (AppData.COLOR_FONT_GRAY);
								g.DrawString (LF("9,,+2"), LT ("なし"), 113, 79 + row * 22 + marginY);
							}
						}
					}
					
					apdat_.resCom_.DrawSeb (g, 186, 74 + marginY, 37, 12);
					
					// Mode 1 shows the parameter box for the equipment in slot value2_. At step 0
					// it is raised 8 pixels to make room for the shortcuts.
					if (backDrop) {
						data.EquipData equip = ch.GetEquip ((int)value2_);
						int offsetY = 0;
						
						if(mode_== 1 && processStep_ == 0){ offsetY += -8; }
						
						DrawEquipParamBox (g, equip, job, ch, 7, LIST_WINDOW_H + offsetY, (1 == (int)value2_));
						
						if(mode_== 1 && processStep_ == 0){
							
							// Each pair supplies the third and last arguments of AddTouchShortcut
							// for one shortcut. The shortcuts are stacked at shortcutY + i *
							// shortcutPitch.
							int[][] setArray = new int[][]{
								new int[]{10, 0}, 
								new int[]{ 9, 1}, 
								new int[]{17, 2}, 
								new int[]{ 8, 3 }};
							
							int shortcutY = 25;
							int shortcutPitch = 60;
							
							float ratio = GetSideViewRatio ();
							
							// With a side view ratio of 0.5, shortcuts start at 240 - 120 = 120
							// and step by 30, giving y 120, 150, 180 and 210.
							if (0 < ratio) {
								shortcutY = (int)(240 - 240 * ratio);
								shortcutPitch = (int)(shortcutPitch * ratio);
							}
							
							for (int i = 0; i < setArray.Length; i++) {
								AddTouchShortcut(g, 32, setArray[i][0], shortcutY + i * shortcutPitch, 207, setArray[i][1]);
							}
						}
					}
					
					// This is the picker overlay. The origin is reset so the dimming covers the
					// whole screen, then restored so the preview stays window-relative.
					if (backDrop && 1 == processStep_) {
						int oldOriginX = g.GetOriginX ();
						int oldOriginY = g.GetOriginY ();
						g.SetOrigin (0, 0);
						MyFormBase.FillFullAlpha (g);
						g.SetOrigin (oldOriginX, oldOriginY);
						
						data.EquipData now = ch.GetEquip ((int)value2_);
						// An out-of-range select_ gives no candidate, so every candidate-based
						// mark is skipped.
						data.EquipData select = !Lib.CheckLength (ary2_, select_) ? null : (data.EquipData)ary2_.ElementAt (select_);
						
						g.SetColor (167, 94, 66);
						g.DrawRect (1, 57, 47, 76);
						g.DrawImage (resEvent_.img[0], 2, 58, 81, 4, 46, 75);
						
						// A candidate of class 0 or 1 is previewed in the slot being edited: slot
						// 0 when value2_ is 0, otherwise slot 1. The other slot keeps its current
						// id, or -1 when empty.
						if (select != null && (select.class_ == 0 || select.class_ == 1)) {
							int weapon  = ch.GetEquip (0) == null ? -1 : ch.GetEquip (0).id_;
							int weapon2 = ch.GetEquip (1) == null ? -1 : ch.GetEquip (1).id_;
							
							if (0 == (int)value2_) {
								data.CharModel.Draw (g, 25, 120, 61, loopCounter_ % apdat_.resBody_.seb[61].GetMaxFrame (), ch.gender_, select.id_, weapon2, job, -1);
							} else {
								data.CharModel.Draw (g, 25, 120, 61, loopCounter_ % apdat_.resBody_.seb[61].GetMaxFrame (), ch.gender_, weapon, select.id_, job, -1);
							}
						} else {
							ch.Draw (g, 25, 120, 0, 61, loopCounter_ % apdat_.resBody_.seb[61].GetMaxFrame ());
						}
						
						if (((game.Human)v.ElementAt ((int)value1_)).IsForce ()) {
							apdat_.resWindow_.DrawSeb (g, 2, 121, 32, 0);
							apdat_.DrawNumImage (g, 30, ((game.Human)v.ElementAt ((int)value1_)).forceID_ + 1, 36, 122);
						}
						
						if (select != null && !job.CheckWeight (select, ch)) {
							data.Balloon.DrawFukidashi (g,  32, 25, 100);
						}
						
						// The weight gauge stacks three icons upward, 13 pixels apart. A step
						// greater than the slot's job weight uses frame 3 instead of 1. With
						// myWeight 1, steps 0 and 1 use frame 1 and step 2 uses frame 3.
						int myWeight = 0;
						
						if (0 == (int)value2_) {
							myWeight = job.weight_[0];
						} else {
							myWeight = job.weight_[1];
						}
						
						int[] weightList = new int[]{ 1, 2, 0 };
						
						for (int i = 0; i < weightList.Length; i++) {
							apdat_.resWindow_.DrawSeb (g, 0 + 11, 75 - i * 13 - 12, 44, weightList[i]);
							
							int index = 1;
							if (myWeight < i) {
								index = 3;
							}
							
							apdat_.resCom_.DrawSeb (g, 0 + 26, 75 - i * 13 - 12, 52, index);
						}

						// Slot 0 is wider to fit the type column: wid is 183 instead of 165. The
						// list is centred on the screen and then moved 25 pixels right.
						int weaponOffsetX = 18;
						if (0 == (int)value2_) {
							weaponOffsetX = 36;
						}
						int wid = 147 + weaponOffsetX;
						int listX = MyConfig.SCREEN_WIDTH / 2 - wid / 2 + 25;
						int listY = MyConfig.SCREEN_HEIGHT / 2 - 66 + 16 + h;
						// The header and type row are placed in screen coordinates. The origin
						// switches to listX, listY only for the list itself.
						g.SetOrigin (0, 0);
						
						// For slot 0 the header moves up -18 - 8 - 4 - 14 = -44 pixels to make
						// room for the weapon type row. Other slots use -14.
						int weaponOffsetY = -14;
						int saveOffsetY = -8;
						if (0 == (int)value2_) {
							weaponOffsetY = -18 + saveOffsetY - 4 - 14;
						}
						
						DrawMiniBox (g, MyConfig.SCREEN_WIDTH / 2 - 107, listY - 24 + weaponOffsetY, 214);
						
						g.SetColor (AppData.COLOR_FONT_BLACK);
						if (0 == (int)value2_) {
							g.DrawString (LF ("10,,+1"), data.EquipData.GetWeaponTypeExplain (tab_), MyConfig.SCREEN_WIDTH / 2 + 10, listY - 24 + 3 + weaponOffsetY, 2);
							
							// The type icon sits 10 pixels left of the centred explanation text,
							// found from half the text's rendered width.
							int x = MyConfig.SCREEN_WIDTH / 2 - g.GetFont ().StringWidth (LF ("10,,+1"), data.EquipData.GetWeaponTypeExplain (tab_)) / 2;
							apdat_.resCom_.DrawSeb (g, x - 10, listY - 24 + weaponOffsetY + 1, 74, tab_);
						} else {
							g.DrawString (Language.TranslateText ("現在:\u3000", true) + (now == null ? Language.TranslateText ("そうびなし", true) : now.name_), MyConfig.SCREEN_WIDTH / 2, listY - 24 + 3 + weaponOffsetY, 2);
						}
						
						if (0 == (int)value2_) {
							int typeRowX = MyConfig.SCREEN_WIDTH / 2 - 107 + 3;
							int typeRowY = listY - 24 + weaponOffsetY + 24 + 12;
							
							// Seven weapon type icons sit 32 pixels apart. Entries with list2_
							// equal to 1 are dimmed. Each registers touch (24 << 16) + i; i 3
							// gives 1572867. The current tab_ gets a double green outline and
							// arrows.
							for (int i = 0; i < 7; i++) {
								bool selected = Lib.CheckLength (list2_, i) && list2_[i] == 1;
								
								if (selected) {
									Lib.SetHalfDarkAlpha (g);
								}
								
								apdat_.resCom_.DrawSeb (g, typeRowX + i * 32, typeRowY + saveOffsetY, 74, i);
								
								if (selected) {
									Lib.ClearAlpha (g);
								}
								
								surface.GameView.AddTouch (g, 31, typeRowX + i * 32, typeRowY + saveOffsetY, 16, 16, (24 << 16) + i);
							}
							
							g.SetColor (32, 224, 32);
							for (int i = 0; i < 2; i++) {
								g.DrawRect (typeRowX + tab_ * 32 + i, typeRowY + i + saveOffsetY, 16 - i * 2 - 1, 16 - i * 2 - 1);
							}
							
							DrawLRArrow (g, typeRowX - 1 + tab_ * 32, typeRowY + 9 + saveOffsetY, 18, false);
						}
						
						g.SetOrigin (listX, listY);
						
						g.SetColor (244, 236, 198);
						g.DrawRect (0, -14, wid - 1, 130 + 15);
						g.SetColor (221, 201, 137);
						g.DrawRect (1, -13, wid - 2 - 1, 130 + 15 - 2);
						g.SetColor (155, 117, 0);
						g.DrawRect (2, -12, wid - 4 - 1, 130 + 15 - 4);
						Lib.FillGradationRectU (g, 3, -11, 100 + weaponOffsetX, 140,
							Lib.GetColorOfRGB (180, 146, 50),
							Lib.GetColorOfRGB (162, 125, 14), 4);
						
						g.SetColor (189, 149, 0);
						g.FillRect (103 + weaponOffsetX, -11, 20 + 21, 130 + 10);
						
						// The slip scroll touch area and bar both use the list size and a count of
						// 8. Row drawing is clipped to the list area.
						AddTouchSlipScroll (g, 3, -10, 180, 140, 20, ary2_.Size (), 8);
						DrawSlipScroll (g, 139 + weaponOffsetX, -9, 136, ary2_.Size (), 8);
						g.SetClip (3, -10, 180, 140);
						
						data.EquipData selectedEquip = null;
						// At most 8 rows are drawn from scrollValue_, each at i * 20 - camY_. Each
						// registers click code 131072 + i; row 5 gives 131077.
						for (int i = scrollValue_; i < scrollValue_ + 7 + 1; i++) {
							int py = i * 20 - (int)camY_;
							
							if (ary2_.Size () <= i) {
								break;
							}
							
							data.EquipData item = (data.EquipData)ary2_.ElementAt (i);
							AddTouchSlipClick (g, 8 + 13, 4 + py + 1 - 14, 114 + weaponOffsetX, 16, 131072 + i, true);
							
							// selectedEquip is set only when select_ falls within the drawn rows.
							// A green outline marks the item that is the slot's current equipment,
							// compared by reference.
							if (select_ == i) {
								selectedEquip = item;
								
								g.SetColor (AppData.COLOR_COMMAND_BG);
								g.FillRect (8 + 13, 4 + py + 1 - 14, 114 + weaponOffsetX, 16);
								
								if (now == item) {
									g.SetColor (32, 224, 32);
									g.DrawRect (8 + 13, 4 + py + 1 - 14, 113 + weaponOffsetX, 16 - 1);
								}
								
								apdat_.resCom_.DrawSeb (g, 139 + weaponOffsetX, 12 + py + 1 - 14, 3);
								
								g.SetColor (AppData.COLOR_FONT_BLACK);
							} else {
								if (now == item) {
									g.SetColor (32, 224, 32);
									g.DrawRect (8 + 13, 4 + py + 1 - 14, 113 + weaponOffsetX, 16 - 1);
								}
								
								g.SetColor (255, 255, 255);
							}
							
							item.DrawIcon (g, 5, 3 + py + 1 - 14, true);
							
							// Colour overrides apply in order: grey for a count of 0 or less, then
							// red if the weight check fails. Red wins when both apply.
							if (item.GetNum () <= 0) {
								g.SetColor (128, 128, 128);
							}
							
							if (!job.CheckWeight (item, ch)) {
								g.SetColor (AppData.COLOR_FONT_RED);
							}
							
							// The weight icon is drawn only for light or heavy items. Heavy uses
							// frame 0 and light uses frame 1.
							if ((int)item.weight_ == data.EquipData.WEIGHT_LIGHT || (int)item.weight_ == data.EquipData.WEIGHT_HEAVY) {
								apdat_.resWindow_.DrawSeb (g, 25, 8 + py - 2 - 14, 44, data.EquipData.WEIGHT_HEAVY == (int)item.weight_ ? 0 : 1);
							}
							
							// A compatibility result of 1 draws no mark. Result 2 uses frame 1,
							// and any other result uses frame 3.
							int checkType = job.WeaponCompatibility (item, ch);
							if (checkType != 1) {
								apdat_.resCom_.DrawSeb (g, 24 + 19, 8 + py - 2 - 14, 52, 2 != checkType ? 3 : 1);
							}
							
							
							g.DrawString (LF ("10,,+1"), item.name_, 29 + weaponOffsetX, 8 + py - 1 - 14);
							g.DrawString ("×" + item.GetNum (), 108 + weaponOffsetX, 8 + py - 1 - 14);
						}
						
						g.ClearClip ();
						
						if (select != null) {
							if (select.class_ == 0) {
								apdat_.resWindow_.DrawSeb (g, 49, -4, 50);
							}
						}
						
						// The origin moves below the list, so the candidate's parameter box is
						// drawn at local 0, 0.
						g.SetOrigin (MyConfig.SCREEN_WIDTH / 2 - 107 - 1, listY + 140 - 3);
						
						if (select != null) {
							DrawEquipParamBox (g, selectedEquip, job, (((game.Human)v.ElementAt ((int)value1_))).crew_, 0, 0, (1 == (int)value2_));
						}
					}
				}
			}
			
			// With no human character index at step 0, two commands are drawn with drag codes
			// 786432 and 786433, that is 12 << 16 plus 0 or 1. selectX_ highlights the chosen one.
			if (humanCharaIndex_ == -1 && 0 == processStep_) {
				g.SetColor (255, 255, 255);
				DrawCommand (g, Language.TranslateText ("戦闘に参加", true), 74, 160, 2, selectX_ == 0, selectX_ == 0, MyFormBase.Drag (786432));
				
				g.SetColor (255, 255, 255);
				DrawCommand (g, Language.TranslateText ("閉じる", true), 154, 160, 2, selectX_ == 1, selectX_ == 1, MyFormBase.Drag (786433));
				
				DrawJobExSkillBox (g, (game.Character)crew, 7, 183);
				
			} else if (mode_ == 0 || isBattle) {
				// On equipment pages the bottom box moves down 19 pixels below the level meter.
				int offsetY = !isBackDrop ? 0 : 19;
				if (mode_ == 2) {
					offsetY += 24;
				}
				
				// A character gets the job skill box. A monster gets a labelled box only when its
				// human is in the force.
				if (crew is game.Character) {
					DrawJobExSkillBox (g, (game.Character)crew, 7, 157 + offsetY);
					
				} else if (crew.human_.IsForce ()) {
					DrawMiniBox (g, 7, 157 + offsetY, 214);
					
					apdat_.resWindow_.DrawSeb (g, 54, 152 + offsetY, 12, 0);
					apdat_.resWindow_.DrawSeb (g, 153, 152 + offsetY, 12, 1);

					g.SetColor (AppData.COLOR_FONT_BLACK);
					g.DrawStringBold (Language.TranslateText ("戦闘メンバー", true), 114, 160 + offsetY, bririlin.unity.ui.Graphics.GetColorOfRGB (211, 237, 252), 2);
				}
			}
			
			//戦闘選択
			if (mode_ == 3) {
				// These are drawn last so they overlay everything. Step 1 lists ary2_ with focus_;
				// step 2 shows the action checkbox for the first element of ary1_ with value8_.
				if (1 == processStep_) {
					DrawSubCommand (g, ary2_, 1441792, focus_, ary1_, 0, false);
				} else if (2 == processStep_) {
					DrawSubCommandCheckBox (g, Language.TranslateText ("行動選択", true), (game.Human)v.ElementAt (0), (int)value8_, 2097152);
				}
			}
		}
	}
}
