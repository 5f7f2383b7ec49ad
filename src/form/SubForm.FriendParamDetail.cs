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
		private void DrawFriendParamDetail (bririlin.unity.ui.Graphics g)
		{
			if (this.mode_ == 2 && this.processStep_ == 0 || this.mode_ == 3 && this.processStep_ == 0) {
				surface.GameView.AddTouch (4);
			}
			
			Vector		v = ary1_;
			game.Crew	crew = ((game.Human)v.ElementAt ((int)value1_)).crew_;
			
			string 	str  = string.Empty;
			bool	canselView = true;
			bool	isBackDrop = mode_ == 1 || mode_ == 0 && processStep_ == 1 || mode_ == 3 && page_ == 1;
			bool	isBattle = false;
			int 	h = 0;
			
			if (mode_ == 0 || mode_ == 3) {
				h = -8;
				str = Language.TranslateText ("強さを見る", true);
				if (select_ == 1) {
					str = Language.TranslateText ("知識の状態", true);
					int n = crew.GetJobChangeNum ();
					if (0 < n) {
						str += LT ("　", n);
					}
				}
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
				if (0 == (int)value7_) {
					str = object_ == null ? Language.TranslateText ("クエスト経験値 ", true) + (page_ + 1) + "/" + pagesNum_ : Language.TranslateText ("アイテムを使う", true);
				} else {
					str = Language.TranslateText ("アイテムを使う", true) + (page_ + 1) + "/" + pagesNum_;
				}
				canselView = 0 == processStep_;
			}
			
			if (mode_ == 1) {
				if (0 == processStep_) {
					h = -27;
				} else if (1 == processStep_) {
					h = 0 != (int)value2_ ? -27 : 0;
				}
			}

			DrawWindow (g, LIST_WINDOW_W, 181, 0,
				WINDOW_OFFSET_Y + h,
				str, (int)value1_, v.Size (), true, isBackDrop, canselView);

			if (1 == select_ && (mode_ == 0 || mode_ == 2 || mode_ == 3)) {
				if (canselView) {
					DrawScroll (g, 216, 22, TYPE_MIGRATION_STATE, 2, 1);
				}
				
				g.SetColor (191, 172, 147);
				g.DrawRect (16, 20, 193, 132);
				g.SetColor (241, 232, 216);
				g.DrawRect (17, 21, 191, 130);
				g.SetColor (246, 247, 243);
				g.FillRect (18, 22, 190, 129);
				
				int _t = 0;
				for (int s = 0; s < crew.knowExp_.Length; s++) {
					if (mode_ != 2 || object_ == null) {
						if ((int)crew.knowExp_[s] <= 0 && (int)crew.knowLv_[s] <= 0) {
							continue;
						}
					}
					
					bool draw = true;
					data.ItemData item = (data.ItemData)object_;
					if (mode_ == 2 && object_ != null && item.IsKnowUp ()) {
						if (item.GetKnowUpType () == s || item.IsAllKnowUp ()) {
							draw = loopCounter_ / 8 % 2 == 0;
						}
					}
					
					if (draw) {
						AppData.DrawKnowIcon (g, s, 23, 23 + _t * 19);
					}
					
					g.SetColor (AppData.COLOR_FONT_BLACK);
					g.DrawString (AppData.KNOW_STR_LIST [s], 41, 24 + _t * 19);
					
					if (0 < (int)crew.knowLv_[s]) {
						int col = !crew.IsKnowLvMax (s) ? 31 : 27;
						apdat_.DrawNumImage (g, col, (int)crew.knowLv_[s], 140, 25 + (!crew.IsKnowLvMax (s) ? 0 : -1) + _t * 19, 0, 2);
					}
					
					crew.DrawKnowMater (g, s, 151, 24 + _t * 19);
					
					if (mode_ == 2 && 0 < (int)value6_ && object_ != null) {
						if (item.GetKnowUpType () == s || item.IsAllKnowUp ()) {
							apdat_.DrawEffect (g, 140, 25 + _t * 19 + 4, 24, (int)value6_);
						}
					}
					
					g.SetColor (241, 232, 216);
					g.FillRect (18, TYPE_DECIDE_NEW_FRIEND + _t * 19, 190, 1);
					_t++ ;
				}
				
				if (0 == _t) {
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
			if (mode_ == 2 && processStep_ == 1) {
				DrawParamBox (g, (game.Human)v.ElementAt ((int)value1_), 15, 22 + marginY, list1_, (int)value3_);
			} else {
				DrawParamBox (g, (game.Human)v.ElementAt ((int)value1_), 15, 22 + marginY);
			}
			
			//顔
			
			if (crew is game.Character) {
				g.SetColor (167, TYPE_NET_RANK_UP, TYPE_LOW_COST_DIALOG);
				g.DrawRect (16, 76, 47, 76);
				g.DrawImage (resEvent_.img[0], 17, 77, TYPE_PIRATE_SHIP, 4, TYPE_BUILD_WHARF_BLOCK, 75);
				if (((game.Human)v.ElementAt ((int)value1_)).IsForce ()) {
					apdat_.resWindow_.DrawSeb (g, 17, 140, 32, 0);
					apdat_.DrawNumImage (g, 30, ((game.Human)v.ElementAt ((int)value1_)).forceID_ + 1, TYPE_WHARF_SMITH + (!Jp () ? 3 : 0) + 8, 141, 0, 4);
				}
				
				if (crew.IsDead ()) {
					Lib.FillAlpha (g, Lib.GetColorOfRGB (0, 0, 0), 17, 77, TYPE_BUILD_WHARF_BLOCK, 75);
				}
			} else if (crew is game.Monster) {
				g.SetColor (167, TYPE_NET_RANK_UP, TYPE_LOW_COST_DIALOG);
				g.DrawRect (16, 76, 193, 76);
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
					g.FillRect (66, TYPE_NET_RANK_UP + i * 19, 141, 3);
				}
				g.FillRect (95, 78, 2, 73);

				g.SetColor (241, 232, 216);
				for (int i = 0; i < 3; i++) {
					g.FillRect (66, TYPE_AUTO_SAVE + i * 19, 141, 1);
				}
				
				int surprise = -1;
				if (crew.type_ == 0) {
					crew.Draw (g, TYPE_DECIDE_NEW_FRIEND, 140, 0, 5, !canselView ? 0 : frame_ % apdat_.resBody_.seb[5].GetMaxFrame ());
					surprise = ((game.Character)crew).GetHeavyFukidashi ();
				} else if (crew.type_ == 1) {
					crew.Draw (g, TYPE_DECIDE_NEW_FRIEND, 140, 0, 3, frame_ % apdat_.resEnemy_.seb[3].GetMaxFrame ());
				}
				
				if (crew.IsDead ()) {
					data.Balloon.DrawFukidashi (g, 5, TYPE_DECIDE_NEW_FRIEND, TYPE_NET_BATTLE_ITEM_LIST);
				} else if (surprise != -1 && -1 != humanCharaIndex_) {
					if (Jp ()) {
						data.Balloon.DrawFukidashi (g, surprise, TYPE_DECIDE_NEW_FRIEND, TYPE_NET_BATTLE_ITEM_LIST);
					} else {
						data.Balloon.DrawFukidashi (g, surprise, TYPE_PRIZE_TERM_LIST, TYPE_NET_BATTLE_ITEM_LIST, -9, -9);
					}
				}
				
				if (isBackDrop) {
					int lv = crew.GetLv ();
					int ratio = crew.GetNextExpRatio ();

					int _x = 18;
					int _y = 153;
					apdat_.resCom_.DrawSeb (g, _x + 9, _y + 3 + 1, TYPE_LOGIN_BONUS, 12);
					apdat_.DrawNumImage (g, TYPE_LOGIN_BONUS, lv, _x + 29, _y + 3 + 1, 0, 4);
					if (crew is game.Character && ((game.Character)crew).IsJobLvMax ()) {
						apdat_.resWindow_.DrawSeb (g, _x + 29 + 1, _y + 2, TYPE_WHARF_SMITH);
					}
					
					Lib.DrawMater (g, apdat_.resWindow_, 8, _x + 11 - 1, _y + 13, ratio);
				}
				
				if (isBackDrop) {
					DrawWindowSubFrame (g, TYPE_DEBUG, 75 + marginY, 145, TYPE_FINAL_EVO);
				} else {
					DrawWindowSubFrame (g, TYPE_DEBUG, TYPE_EGG_HATCHIN_EVENT + marginY, 145, 77);
				}
				
			} else if (crew is game.Monster) {
				crew.Draw (g, TYPE_FINAL_EVO_EXE, 146, 0, 3, frame_ % apdat_.resEnemy_.seb[3].GetMaxFrame ());
				
				int le = Lib.GetNumWidth (crew.GetLv ()) <= 3 ? 0 : 8;
				data.Balloon.DrawFukidashi (g, -(28 + le), TYPE_FINAL_EVO_LIST, TYPE_QUEST_BATTLE_LIST);
				apdat_.resWindow_.DrawSeb (g, TYPE_AUTO_SAVE - le / 2, 100, 13);
				apdat_.DrawNumImage (g, 31, crew.GetLv (), TYPE_OPEN_MAIL + le / 2, TYPE_WEB, 0, 4);
			}

			if (mode_ == 0 && processStep_ == 0 || (mode_ == 3 && page_ == 0 || mode_ == 2)) {
				if (1 != select_ && (mode_ == 0 || mode_ == 2 || mode_ == 3)) {
					if (canselView && crew is game.Character) {
						DrawScroll (g, 216, 22, TYPE_MIGRATION_STATE, 2, 1);
					}
				}

				if (crew is game.Character) {
					string[]	colls = new string[] { Language.TranslateText ("職業", true), Language.TranslateText ("EXP", true), Language.TranslateText ("ｽｷﾙ", true), Language.TranslateText ("装備", true) };
					
					for (int v2 = 0; v2 < colls.Length; v2++) {
						g.SetColor (163, 176, LIST_WINDOW_H);
						g.DrawString (colls [v2], 69, TYPE_PIRATE_SHIP + v2 * 19 - 1);
						
						if (0 == v2) {
							g.SetColor (TYPE_MONSTER_LOTTERY, 171, 194);
							g.DrawString (LF ("10,,+1"), crew.GetJobName (), 106, 81);
							apdat_.resWindow_.DrawSeb (g, 171, 82, 13);
							apdat_.DrawNumImage (g, 31, (int)crew.GetLv (), 202, TYPE_PIRATE_SHIP, 0, 4);
							
						} else if (1 == v2) {
							Lib.DrawMater (g, apdat_.resWindow_, 9, TYPE_NET_BATTLE_GET_CREW, TYPE_CAMPAIGN, crew.GetNextExpRatio ());
							
							if (crew.IsLvMax ()) {
								apdat_.resCom_.DrawSeb (g, 177, 100, 10);
							} else {
								apdat_.DrawNumImage (g, 31, crew.GetNextExp (), 201, TYPE_MEDAL_HISTORY, 0, 4); //次まで
							}
							
							if (mode_ == 2) {
								g.SetClip (66, 95, 143, 20);
								
								int en;
								
								if (processStep_ != 1) {
									en = 5;
								} else {
									en = (int)value3_ - 21;
								}
								
								if (0 < en && 0 < (int)value4_) {
									int offset_y = 0;
									if (en < 5) {
										offset_y = Graph.Easing (20, 00, 5, en, TYPE_JOB_MASTER);
									}
									
									int x = TYPE_MOVIE_STAMINA;
									int y = TYPE_MEDAL_HISTORY;
									apdat_.resCom_.DrawSeb (g, x - 8 - Lib.GetNumWidth ((int)value4_) * 8 / 2 - 1, y + 1 + offset_y, 30, 14);
									apdat_.DrawNumImage (g, 30, (int)value4_, x, y + offset_y, 0, 2);
								}
								
								g.ClearClip ();
								
								if (3 <= processStep_) {
									if (0 < (int)value6_) {
										apdat_.resWindow_.DrawSeb (g, 163, 69, TYPE_BUILD_WHARF_BLOCK);
										apdat_.DrawEffect (g, 163 + 30, 94 - 11, 24, (int)value6_);
									}
									
									int diff = crew.GetLv () - select2_;
									if (0 < diff) {
										apdat_.resCom_.DrawSeb (g, 206, 82, 30, 14);
										apdat_.DrawNumImage (g, 30, diff, 215, TYPE_PIRATE_SHIP);
									}
								}
								
								if (apdat_.player_.CheckWeeklyBonus (8) || apdat_.IsSubscriptionBonus ()) {
									apdat_.resGame_.DrawSeb (g, 75, TYPE_PIRATE_SHIP + v2 * 19 - 1 - 3, TYPE_PIRATE_SHIP);
								}
							}
						} else if (2 == v2 && crew.type_ == 0) {
							DrawSkillSlot (g, (game.Character)crew, TYPE_CAMERA_MOVE_TO_EVENT, TYPE_QUEST_BATTLE_LIST);
							
						} else if (3 == v2 && crew.type_ == 0) {
							for (int v3 = 0; v3 < ((game.Character)crew).equip_.Length; v3++) {
								int id = (int)((game.Character)crew).equip_[v3];
								if (Lib.CheckLength (apdat_.equipList_, id)) {
									apdat_.equipList_[id].DrawIcon (g, TYPE_CAMERA_MOVE_TO_EVENT + v3 * 20, 136, false);
									
									if (!((game.Character)crew).GetJob ().CheckWeight (apdat_.equipList_[id], crew)) {
										apdat_.resWindow_.DrawSeb (g, TYPE_CAMERA_MOVE_TO_EVENT + v3 * 20 + 2, 138, TYPE_VISIT_CITY_EVENT, 0);
									}
								} else {
									DrawSkillBox(g, TYPE_CAMERA_MOVE_TO_EVENT + v3 * 20, 136);
								}
							}
						}
					}
				} else if (crew is game.Monster) {
					
					g.SetColor (225, 243, 248);
					g.DrawRect (41, 78, 148, 16);
					g.SetColor (150, 233, 255);
					g.FillRect (42, 79, 147, 15);
					
					g.SetColor (TYPE_MOVIE_STAMINA, TYPE_MOVIE_STAMINA, TYPE_MOVIE_STAMINA);
					g.DrawString (Language.TranslateText ("EXP", true), 57, 81);
					
					int offsetRatioX = -17;
					int offsetRatioY = -19;
					Lib.DrawMater (g, apdat_.resWindow_, 9,
						TYPE_NET_BATTLE_GET_CREW + offsetRatioX,
						TYPE_CAMPAIGN + offsetRatioY,
						crew.GetNextExpRatio ());
					
					if (crew.IsLvMax ()) {
						apdat_.resCom_.DrawSeb (g, 177 + offsetRatioX, TYPE_MEDAL_HISTORY + offsetRatioY, 10);
					} else {
						apdat_.DrawNumImage (g, 31, crew.GetNextExp (), 201 + offsetRatioX, TYPE_MEDAL_HISTORY + offsetRatioY, 0, 4); //次まで
					}

					if (mode_ == 2) {
						g.SetClip (42, 79, 147, 15);
						
						int en;
						
						if (processStep_ != 1) {
							en = 5;
						} else {
							en = (int)value3_ - 21;
						}
						
						if (0 < en && 0 < (int)value4_) {
							int offset_y = 0;
							if (en < 5) {
								offset_y = Graph.Easing (20, 00, 5, en, TYPE_JOB_MASTER);
							}
							
							int x = TYPE_MOVIE_STAMINA + offsetRatioX;
							int y = TYPE_MEDAL_HISTORY + offsetRatioY;
							apdat_.resCom_.DrawSeb (g, x - 8 - Lib.GetNumWidth ((int)value4_) * 8 / 2 - 1, y + 1 + offset_y, 30, 14);
							apdat_.DrawNumImage (g, 30, (int)value4_, x, y + offset_y, 0, 2);
						}
						
						g.ClearClip ();
						
						if (3 <= processStep_) {
							if (0 < (int)value6_) {
								apdat_.resWindow_.DrawSeb (g, 89, 88, TYPE_BUILD_WHARF_BLOCK);
								apdat_.DrawEffect (g, 124, 106, 24, (int)value6_);
							}
							
							int diff = crew.GetLv () - select2_;
							if (0 < diff) {
								int lvOffsetX = Lib.GetNumWidth (crew.GetLv ()) <= 3 ? 0 : 8;
								apdat_.resCom_.DrawSeb (g, TYPE_OPEN_MAIL + lvOffsetX, 100, 30, 14);
								apdat_.DrawNumImage (g, 30, diff, 142 + lvOffsetX, TYPE_WEB);
							}
						}
					}
				}
				
				
				if (mode_ == 2) {
					if (0 == processStep_ || -1 == processStep_ || -2 == processStep_) {
						if (object_ != null) {
							DrawUseItemNumBox (g, 7, 157, (data.ItemData)object_);
						}
						
					} else if (3 == processStep_ && 30 < (int)value3_) {
						apdat_.resCom_.DrawSeb (g, 202, 155, TYPE_INFORMATION);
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
				
				if (mode_ == 2) {
					if (-1 == processStep_ || -2 == processStep_) {
						data.ItemData item = (data.ItemData)object_;
						
						SelectBox (g, item.name_, item.GetNum (), Language.TranslateText ("決定", true));
					}
				}
			} else if (mode_ == 1 || (mode_ == 0 && processStep_ == 1) || (mode_ == 3 && page_ == 1)) {
				if (mode_ == 0 || mode_ == 3) {
					DrawScroll (g, 216, 22, TYPE_MIGRATION_STATE, 2, 1);
				}
				
				bool backDrop = mode_ == 1;
				
				if (crew.type_ == 1) {
					g.SetColor (255, 0, 0);
					g.DrawString (Language.TranslateText ("装備できません", true), 137, 81, 2);
					return;
				} else {
					game.Character ch = (game.Character)crew;
					data.Job job = ch.GetJob ();
					data.Skill force = null;
					
					for (int i = 0; i < apdat_.skillList_.Length; i++) {
						data.Skill s = apdat_.skillList_[i];
						
						if (s.type_ == 28) {
							force = s;
							break;
						}
					}
					
					for (int u = 0; u < data.EquipData.classList.Length; u++) {
						if (backDrop && 0 == processStep_) {
							FillCommandArea (g, (int)value2_ == u ? backDrop : false, TYPE_INFO, TYPE_TEAM_GET_EXP + u * 22 + marginY, 139, 15, 0 == processStep_, Drug ((15 << 16) | u));
						}

						string cls = data.EquipData.classList [u];
						int tab = u;

						if (u == 1 && ch.GetSetSkill (28) == null) {
							Lib.FillAlpha (g, Lib.GetColorOfRGB (TYPE_USE_DRUG_ITEM, TYPE_USE_DRUG_ITEM, TYPE_USE_DRUG_ITEM), TYPE_INFO, TYPE_TEAM_GET_EXP + u * 22 + marginY, 139, 15);
							
							g.SetColor (AppData.COLOR_FONT_BLACK);
							
							string skillStr = Language.TranslateText ("ｽｷﾙ｢<co=0,0,255><0></co>｣が必要", true);
							
							if (Jp ()) {
								g.DrawString2 (
									StringUtil.Replace (skillStr, force.name_),
									137, TYPE_JOB_MASTER + u * 22 + marginY, 2);
								
							} else {
								int lh = 16;
								
								bririlin.unity.ui.TextLayout.Draw (
									g, StringUtil.Replace (skillStr, force.name_), 65, TYPE_JOB_MASTER + u * 22 + marginY, 145, lh - 4,
									AppData.COLOR_FONT_BLACK, 0, TYPE_PRIZE_TERM_LIST);
							}
							
						} else {
							g.SetColor (163, 176, LIST_WINDOW_H);
							g.DrawString (LF ("9,-1,+2"), cls, 70, TYPE_JOB_MASTER + u * 22 + marginY);
							
							data.EquipData equip = ch.GetEquip (tab);
							if (equip != null) {
								equip.DrawIcon (g, 96, TYPE_TEAM_GET_EXP + u * 22 - 1 + marginY, false);
								
								if (!job.CheckWeight (equip, ch)) {
									apdat_.resWindow_.DrawSeb (g, 98, TYPE_TEAM_GET_EXP + u * 22 + marginY, TYPE_VISIT_CITY_EVENT, 0);
								}
								
								g.SetColor (AppData.COLOR_FONT_BLACK);
								g.DrawString (LF ("9,,+2"), equip.name_, 113, TYPE_JOB_MASTER + u * 22 + marginY);
								apdat_.DrawNumImage (g, TYPE_LOGIN_BONUS, equip.GetLv (), 201, TYPE_WHARF_SMITH_2 + u * 22 + marginY, 0, 4);
							} else {
								DrawEquipBox (g, TYPE_PICTURE_BOOK, TYPE_TEAM_GET_EXP + u * 22 - 1 + marginY);
								g.SetColor (AppData.COLOR_FONT_GRAY);
								g.DrawString (LF("9,,+2"), LT ("なし"), 113, TYPE_JOB_MASTER + u * 22 + marginY);
							}
						}
					}
					
					apdat_.resCom_.DrawSeb (g, 186, TYPE_EGG_IN_ITEM + marginY, TYPE_LOGIN_BONUS, 12);
					
					if (backDrop) {
						data.EquipData equip = ch.GetEquip ((int)value2_);
						int offsetY = 0;
						
						if(mode_== 1 && processStep_ == 0){ offsetY += -8; }
						
						DrawEquipParamBox (g, equip, job, (game.Crew)ch, 7, LIST_WINDOW_H + offsetY, (1 == (int)value2_));
						
						if(mode_== 1 && processStep_ == 0){
							
							int[][] setArray = new int[][]{
								new int[]{10, 0}, 
								new int[]{ 9, 1}, 
								new int[]{17, 2}, 
								new int[]{ 8, 3 }};
							
							int oy = 25;
							int oh = TYPE_OPEN_LAND_AREA;
							
							float ratio = GetSideViewRatio ();
							
							if (0 < ratio) {
								oy = (int)(240 - 240 * ratio);
								oh = (int)(oh * ratio);
							}
							
							for (int i = 0; i < setArray.Length; i++) {
								AddTouchShortcut(g, 32, setArray[i][0], oy + i * oh, 207, setArray[i][1]);
							}
						}
					}
					
					if (backDrop && 1 == processStep_) {
						int oldOriginX = g.GetOriginX ();
						int oldOriginY = g.GetOriginY ();
						g.SetOrigin (0, 0);
						MyFormBase.FillFullAlpha (g);
						g.SetOrigin (oldOriginX, oldOriginY);
						
						data.EquipData now = ch.GetEquip ((int)value2_);
						data.EquipData select = !Lib.CheckLength (ary2_, select_) ? null : (data.EquipData)ary2_.ElementAt (select_);
						
						g.SetColor (167, TYPE_NET_RANK_UP, TYPE_LOW_COST_DIALOG);
						g.DrawRect (1, 57, 47, 76);
						g.DrawImage (resEvent_.img[0], 2, 58, TYPE_PIRATE_SHIP, 4, TYPE_BUILD_WHARF_BLOCK, 75);
						
						if (select != null && (select.class_ == 0 || select.class_ == 1)) {
							int weapon  = ch.GetEquip (0) == null ? -1 : ch.GetEquip (0).id_;
							int weapon2 = ch.GetEquip (1) == null ? -1 : ch.GetEquip (1).id_;
							
							if (0 == (int)value2_) {
								data.CharModel.Draw (g, 25, 120, TYPE_GOOD_BYE, loopCounter_ % apdat_.resBody_.seb[TYPE_GOOD_BYE].GetMaxFrame (), ch.gender_, select.id_, weapon2, job, -1);
							} else {
								data.CharModel.Draw (g, 25, 120, TYPE_GOOD_BYE, loopCounter_ % apdat_.resBody_.seb[TYPE_GOOD_BYE].GetMaxFrame (), ch.gender_, weapon, select.id_, job, -1);
							}
						} else {
							ch.Draw (g, 25, TYPE_BATTLE_OPTION, 0, TYPE_GOOD_BYE, loopCounter_ % apdat_.resBody_.seb[TYPE_GOOD_BYE].GetMaxFrame ());
						}
						
						if (((game.Human)v.ElementAt ((int)value1_)).IsForce ()) {
							apdat_.resWindow_.DrawSeb (g, 2, 121, 32, 0);
							apdat_.DrawNumImage (g, 30, ((game.Human)v.ElementAt ((int)value1_)).forceID_ + 1, TYPE_INFORMATION, TYPE_MONSTER_LOTTERY);
						}
						
						if (select != null && !job.CheckWeight (select, ch)) {
							data.Balloon.DrawFukidashi (g,  32, 25, TYPE_MEDAL_HISTORY);
						}
						
						int myWeight = 0;
						
						if (0 == (int)value2_) {
							myWeight = job.weight_[0];
						} else {
							myWeight = job.weight_[1];
						}
						
						int[] weightList = new int[]{ 1, 2, 0 };
						
						for (int i = 0; i < weightList.Length; i++) {
							apdat_.resWindow_.DrawSeb (g, 0 + 11, 75 - i * 13 - 12, TYPE_VISIT_CITY_EVENT, weightList[i]);
							
							int index = 1;
							if (myWeight < i) {
								index = 3;
							}
							
							apdat_.resCom_.DrawSeb (g, 0 + 26, 75 - i * 13 - 12, 52, index);
						}

						int weaponOffsetX = 18;
						if (0 == (int)value2_) {
							weaponOffsetX = TYPE_INFORMATION;
						}
						int wid = 147 + weaponOffsetX;
						int lfx = MyConfig.SCREEN_WIDTH / 2 - wid / 2 + 25;
						int lfy = MyConfig.SCREEN_HEIGHT / 2 - TYPE_LOW_COST_DIALOG + 16 + h;
						g.SetOrigin (0, 0);
						
						int weaponOffsetY = -14;
						int saveOffsetY = -8;
						if (0 == (int)value2_) {
							weaponOffsetY = -18 + saveOffsetY - 4 - 14;
						}
						
						DrawMiniBox (g, MyConfig.SCREEN_WIDTH / 2 - TYPE_CAMERA_MOVE_TO_EVENT, lfy - 24 + weaponOffsetY, 214);
						
						g.SetColor (AppData.COLOR_FONT_BLACK);
						if (0 == (int)value2_) {
							g.DrawString (LF ("10,,+1"), data.EquipData.GetWeaponTypeExplain (tab_), MyConfig.SCREEN_WIDTH / 2 + 10, lfy - 24 + 3 + weaponOffsetY, 2);
							
							int x = MyConfig.SCREEN_WIDTH / 2 - g.GetFont ().StringWidth (LF ("10,,+1"), data.EquipData.GetWeaponTypeExplain (tab_)) / 2;
							apdat_.resCom_.DrawSeb (g, x - 10, lfy - 24 + weaponOffsetY + 1, TYPE_EGG_IN_ITEM, tab_);
						} else {
							g.DrawString (Language.TranslateText ("現在:\u3000", true) + (now == null ? Language.TranslateText ("そうびなし", true) : now.name_), MyConfig.SCREEN_WIDTH / 2, lfy - 24 + 3 + weaponOffsetY, 2);
						}
						
						if (0 == (int)value2_) {
							int lsx = MyConfig.SCREEN_WIDTH / 2 - TYPE_CAMERA_MOVE_TO_EVENT + 3;
							int lsy = lfy - 24 + weaponOffsetY + 24 + 12;
							
							for (int i = 0; i < 7; i++) {
								bool selected = Lib.CheckLength (list2_, i) && list2_[i] == 1;
								
								if (selected) {
									Lib.SetHalfDarkAlpha (g);
								}
								
								apdat_.resCom_.DrawSeb (g, lsx + i * 32, lsy + saveOffsetY, TYPE_EGG_IN_ITEM, i);
								
								if (selected) {
									Lib.ClearAlpha (g);
								}
								
								surface.GameView.AddTouch (g, 31, lsx + i * 32, lsy + saveOffsetY, 16, 16, (24 << 16) + i);
							}
							
							g.SetColor (32, 224, 32);
							for (int i = 0; i < 2; i++) {
								g.DrawRect (lsx + tab_ * 32 + i, lsy + i + saveOffsetY, 16 - i * 2 - 1, 16 - i * 2 - 1);
							}
							
							DrawLRArrow (g, lsx - 1 + tab_ * 32, lsy + 9 + saveOffsetY, 18, false);
						}
						
						g.SetOrigin (lfx, lfy);
						
						g.SetColor (244, 236, 198);
						g.DrawRect (0, -14, wid - 1, 130 + 15);
						g.SetColor (221, 201, 137);
						g.DrawRect (1, -13, wid - 2 - 1, 130 + 15 - 2);
						g.SetColor (155, TYPE_QUEST_BATTLE_LIST, 0);
						g.DrawRect (2, -12, wid - 4 - 1, 130 + 15 - 4);
						Lib.FillGradationRectU (g, 3, -11, TYPE_MEDAL_HISTORY + weaponOffsetX, 140,
							Lib.GetColorOfRGB (180, 146, TYPE_WHARF_SHOP_BAR),
							Lib.GetColorOfRGB (162, TYPE_NEW_GAME_THREAD, 14), 4);
						
						g.SetColor (189, 149, 0);
						g.FillRect (TYPE_EGG_IN_ITEM_LIST + weaponOffsetX, -11, 20 + 21, 130 + 10);
						
						AddTouchSlipScroll (g, 3, -10, 180, 140, 20, ary2_.Size (), 8);
						DrawSlipScroll (g, 139 + weaponOffsetX, -9, 136, ary2_.Size (), 8);
						g.SetClip (3, -10, 180, 140);
						
						data.EquipData m = null;
						for (int i = scrollValue_; i < scrollValue_ + 7 + 1; i++) {
							int py = (int)(i * 20 - (int)camY_);
							
							if (ary2_.Size () <= i) {
								break;
							}
							
							data.EquipData item = (data.EquipData)ary2_.ElementAt (i);
							AddTouchSlipClick (g, 8 + 13, 4 + py + 1 - 14, TYPE_LOTTERY + weaponOffsetX, 16, 131072 + i, true);
							
							if (select_ == i) {
								m = item;
								
								g.SetColor (AppData.COLOR_COMMAND_BG);
								g.FillRect (8 + 13, 4 + py + 1 - 14, TYPE_LOTTERY + weaponOffsetX, 16);
								
								if (now == item) {
									g.SetColor (32, 224, 32);
									g.DrawRect (8 + 13, 4 + py + 1 - 14, TYPE_FINAL_EVO_LIST + weaponOffsetX, 16 - 1);
								}
								
								apdat_.resCom_.DrawSeb (g, 139 + weaponOffsetX, 12 + py + 1 - 14, 3);
								
								g.SetColor (AppData.COLOR_FONT_BLACK);
							} else {
								if (now == item) {
									g.SetColor (32, 224, 32);
									g.DrawRect (8 + 13, 4 + py + 1 - 14, TYPE_FINAL_EVO_LIST + weaponOffsetX, 16 - 1);
								}
								
								g.SetColor (255, 255, 255);
							}
							
							item.DrawIcon (g, 5, 3 + py + 1 - 14, true);
							
							if (item.GetNum () <= 0) {
								g.SetColor (TYPE_MOVIE_STAMINA, TYPE_MOVIE_STAMINA, TYPE_MOVIE_STAMINA);
							}
							
							if (!job.CheckWeight (item, ch)) {
								g.SetColor (AppData.COLOR_FONT_RED);
							}
							
							if ((int)item.weight_ == data.EquipData.WEIGHT_LIGHT || (int)item.weight_ == data.EquipData.WEIGHT_HEAVY) {
								apdat_.resWindow_.DrawSeb (g, 25, 8 + py - 2 - 14, TYPE_VISIT_CITY_EVENT, data.EquipData.WEIGHT_HEAVY == (int)item.weight_ ? 0 : 1);
							}
							
							int checkType = job.WeaponCompatibility (item, ch);
							if (checkType != 1) {
								apdat_.resCom_.DrawSeb (g, 24 + 19, 8 + py - 2 - 14, 52, 2 != checkType ? 3 : 1);
							}
							
							
							g.DrawString (LF ("10,,+1"), item.name_, 29 + weaponOffsetX, 8 + py - 1 - 14);
							g.DrawString ("×" + item.GetNum (), TYPE_NET_BATTLE_RANK + weaponOffsetX, 8 + py - 1 - 14);
						}
						
						g.ClearClip ();
						
						if (select != null) {
							if (select.class_ == 0) {
								apdat_.resWindow_.DrawSeb (g, 49, -4, TYPE_WHARF_SHOP_BAR);
							}
						}
						
						g.SetOrigin (MyConfig.SCREEN_WIDTH / 2 - TYPE_CAMERA_MOVE_TO_EVENT - 1, lfy + 140 - 3);
						
						if (select != null) {
							DrawEquipParamBox (g, m, job, (((game.Human)v.ElementAt ((int)value1_))).crew_, 0, 0, (1 == (int)value2_));
						}
					}
				}
			}
			
			if (humanCharaIndex_ == -1 && 0 == processStep_) {
				g.SetColor (255, 255, 255);
				DrawCommand (g, Language.TranslateText ("戦闘に参加", true), TYPE_EGG_IN_ITEM, 160, 2, selectX_ == 0, selectX_ == 0, MyFormBase.Drug (786432));
				
				g.SetColor (255, 255, 255);
				DrawCommand (g, Language.TranslateText ("閉じる", true), 154, 160, 2, selectX_ == 1, selectX_ == 1, MyFormBase.Drug (786433));
				
				DrawJobExSkillBox (g, (game.Character)crew, 7, 183);
				
			} else if (mode_ == 0 || isBattle) {
				int offsetY = !isBackDrop ? 0 : 19;
				if (mode_ == 2) {
					offsetY += 24;
				}
				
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
				if (1 == processStep_) {
					DrawSubCommand (g, ary2_, 1441792, focus_, ary1_, 0, false);
				} else if (2 == processStep_) {
					DrawSubCommandCheckBox (g, Language.TranslateText ("行動選択", true), (game.Human)v.ElementAt (0), (int)value8_, 2097152);
				}
			}
		}
	}
}
