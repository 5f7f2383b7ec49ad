/*
 * Handles one input pass for the game screen by branching on state_, after recording the time
 * since the previous call in diffKeyTime_. State 0 handles selection on land maps, tracking a
 * human with the camera, and opening sub forms for chips on ship, deck and wharf maps. States 1,
 * 5, 2, 6 and 8 edit ship interior chips and share several fields: buildEffectX_/Y_/Wait_ for the
 * chip just edited, and buildRoadStartX_/Y_ for two-press range actions. They also share one exit
 * block (key 1024, soft labels 42, 27 and 28). State 3 drives map selection, state 7 updates the
 * log page, and state 4 only returns to state 0.
 */
using System;
using java.lang;
using java.util;
using ext.util;
using game.map;
using touchEffect.unity;
using bririlin.unity.util;
using UnityEngine;
using game;
using main;
using data;
using kaisou.scenario;
using surface;
using kaisou.boss_raid;

namespace form
{
	public partial class GameForm : MyFormBase
	{
		/// <summary>
		/// Returns the result of Push whenever a sub form is opened, and true otherwise; every
		/// branch not listed above falls through to the final return true.
		/// </summary>
		public bool Key()
		{
			long curTime = JSystem.CurrentTimeMillis();
			// The gap between calls is passed through AppData.Clamp with 0 and 1000, so a long
			// pause or a clock step backwards does not reach diffKeyTime_ as an extreme value.
			// lastKeyTime_ is always updated, even when the gap was clamped.
			this.diffKeyTime_ = AppData.Clamp(curTime - this.lastKeyTime_, 0, 1000);
			this.lastKeyTime_ = curTime;
			if (state_ == 0)
			{
				// The drag position is read before MoveCursor runs, so the human hit test further
				// down uses the cursor position from the start of this pass.
				int[] pos = GetDragPos();
				int mx = pos[0];
				int my = pos[1];

				// The high-speed flag can only be toggled while highSpeedTime_ is positive; it
				// flips between 0 and 1.
				if (0 < apdat_.player_.highSpeedTime_.Get() && canvas_.CheckKeyPulse(1024))
				{
					apdat_.player_.highSpeedEnable_.Set(apdat_.player_.highSpeedEnable_.Get() != 0 ? (sbyte)0 : (sbyte)1);
				}

				MapChangeShortcut();
				bool moved = MoveCursor(); // カーソル移動

				MapBase currentMap = apdat_.player_.GetCurrentMap();
				// Maps with baseType_ 2 are treated as LandMap. Focus and camera tracking are
				// dropped on them, and the checks below run in priority order: own base, search
				// area, enemy city, pirate ship, net battle. The first match opens its form and
				// returns.
				if (currentMap.baseType_ == 2)
				{
					focus_ = null;
					cameraMode_ = 0;

					// 陸地マップ
					LandChip cursorChip = (LandChip)GetCursorChip();
					if (canvas_.CheckKeyPulse(1048576) && cursorChip != null)
					{
						LandMap currentLandMap = (LandMap)currentMap;
						// Both axis differences of at most 1 means the cursor lies in the 3x3
						// block around basePos_. For example, base (5,5) with cursor (6,4) opens
						// the city info with a null city.
						if (JMath.Abs(currentLandMap.basePos_[0] - cursorChip.GetAX()) <= 1 && JMath.Abs(currentLandMap.basePos_[1] - cursorChip.GetAY()) <= 1)
						{
							//基地
							return Push(SubForm.CreateCityInfo(null));
						}

						LandArea area = cursorChip.GetArea();
						// An area that is cleared but not yet shown opens a search of the chip
						// that GetSearchParent returns for that area.
						if (area != null && area.clear_ == 1 && area.show_ == 0)
						{
							// 探索マス
							LandChip chip = currentLandMap.GetSearchParent(area);
							return Push(SubForm.CreateLandSearchArea(chip));
						}

						// The enemy city check runs only where there is no area, or the area is
						// neither cleared nor shown; a cleared and shown area skips straight to
						// the pirate checks.
						if (area == null || (area.clear_ == 0 && area.show_ == 0))
						{
							// 敵基地
							City city = cursorChip.GetCity();
							if (city != null)
							{
								return Push(SubForm.CreateCityInfo(city));
							}
						}

						// piratePos_ entries are (x, y) pairs, while mapchips_ is indexed [y][x].
						// Slots without an enemy pirate are skipped, and the first pirate within
						// the 3x3 block around the cursor wins.
						for (int i = 0; i < currentLandMap.piratePos_.Length; i++)
						{
							int x = currentLandMap.piratePos_[i][0];
							int y = currentLandMap.piratePos_[i][1];
							LandChip chip = currentLandMap.mapchips_[y][x];
							if (chip.GetEnemyPirate() == null)
							{
								continue;
							}
							if (JMath.Abs(x - cursorChip.GetAX()) <= 1 && JMath.Abs(y - cursorChip.GetAY()) <= 1)
							{
								return Push(SubForm.CreatePirateShip(chip));
							}
						}
						int[] netBattlePos = apdat_.player_.netManager_.GetNetBattlePos();
						// Lib.CheckLength guards the index into mapchips_ before the chip is read,
						// and the whole check is skipped when GameDefines.ISForShenHe is set.
						// Event 181 runs before the net battle entrance form is pushed, wrapped in
						// the version check form.
						if (!GameDefines.ISForShenHe && Lib.CheckLength(currentLandMap.mapchips_, netBattlePos[0], netBattlePos[1]))
						{
							LandChip chip = currentLandMap.mapchips_[netBattlePos[1]][netBattlePos[0]];
							if (JMath.Abs(chip.GetAX() - cursorChip.GetAX()) <= 1 && JMath.Abs(chip.GetAY() - cursorChip.GetAY()) <= 1)
							{
								apdat_.eventList_[181].ExeEvent();
								return Push(SubForm.CreateCheckVersion(SubForm.CreateNetBattleEntrance(chip)));
							}
						}
					}
					// Land maps always end the pass here, so the focus, camera and chip selection
					// logic below runs only for other map types.
					return true;
				}

				// A focused human that is no longer visible is dropped. One on another map is
				// followed only in camera mode 1; outside camera mode it is dropped and the camera
				// reset.
				if (focus_ != null)
				{
					if (!focus_.Visible())
					{
						focus_ = null;
					}
					else if (focus_.map_ != currentMap)
					{
						if (cameraMode_ == 1)
						{
							// The storey is chosen from the type of map the human is on: a
							// ShipInMap with nonzero level_ gives 3, level 0 gives 2, and a
							// DeckMap gives 1. Any other map leaves storey at -1, so no switch
							// happens and the focus is kept as it is.
							int storey = -1;
							if (focus_.map_ is ShipInMap)
							{
								storey = ((ShipInMap)focus_.map_).level_ != 0 ? 3 : 2;
							}
							else if (focus_.map_ is DeckMap)
							{
								storey = 1;
							}
							if (storey != -1)
							{
								apdat_.player_.SetShipStorey(storey);
								int[] cursor = focus_.GetDrawPos();
								// The player cursor is placed at the human's head (draw y minus
								// the first height value). The form's own cursor is then synced
								// from the player cursor, and currentMap is reread so later checks
								// use the new floor.
								apdat_.player_.SetCursor(cursor[0], cursor[1] - focus_.GetHeight()[0]);
								int[] dragCursor = apdat_.player_.GetCursor();
								SetCursor(dragCursor[0], dragCursor[1]);
								ResetOffscreen();

								currentMap = apdat_.player_.GetCurrentMap();
							}
						}
						else
						{
							focus_ = null;
							cameraMode_ = 0;
						}
					}
				}

				// Any cursor movement in this pass cancels focus and camera tracking.
				if (moved)
				{
					focus_ = null;
					cameraMode_ = 0;
				}

				// Focus picking and camera following run only while no drag is in progress, that
				// is, when both dragPos_ and dragEndPos_ are null.
				if (this.dragPos_ == null && this.dragEndPos_ == null)
				{
					// A focus is kept only if it still belongs to one of the humans_ groups;
					// otherwise it is cleared at 172 and picked again below.
					bool friend = false;
					if (focus_ != null)
					{
						if (focus_.Visible())
						{
							for (int i = 0; i < apdat_.humans_.Length && !friend; i++)
							{
								if (apdat_.humans_[i].IndexOf(focus_) != -1)
								{
									friend = true;
								}
							}
						}
						else
						{
							focus_ = null;
							cameraMode_ = 0;
						}
					}

					if (!friend)
					{
						focus_ = null;
					}

					if (focus_ == null)
					{
						// Groups are scanned in order, and within each group by index, so the
						// first visible human whose hit box contains (mx, my) becomes the focus.
						// Both loop conditions stop once focus_ is set, and the break only ends
						// the inner loop early.
						for (int group = 0; group < apdat_.humans_.Length && focus_ == null; group++)
						{
							for (int i = 0; i < apdat_.humans_[group].Size() && focus_ == null; i++)
							{
								Human human = (Human)apdat_.humans_[group].ElementAt(i);
								// Deck and wharf maps count as one area here: on either of them,
								// humans standing on either type pass the filter. On other maps a
								// human must be on exactly the current map.
								if (currentMap is DeckMap || currentMap is WharfMap)
								{
									if (!(human.map_ is DeckMap) && !(human.map_ is WharfMap))
									{
										continue;
									}
								}
								else if (human.map_ != currentMap)
								{
									continue;
								}
								int[] drawPos = human.GetDrawPos();
								int sx = drawPos[0] - 10;
								int sy = drawPos[1] - human.GetHeight()[0] - 30;
								// The hit box is 20 wide and 30 tall, centred on the draw x and
								// ending at the head. With draw position (100,200) and height 40,
								// it covers x 91 to 109 and y 131 to 169, because the comparisons
								// are strict.
								bool hit = sx < mx  && mx < sx + 20 && sy < my && my < sy + 30;
								if (hit && human.Visible())
								{
									focus_ = human;
									break;
								}
							}
						}
					}

					// カメラに捕捉する系
					if (cameraMode_ == 1)
					{
						if (focus_ != null)
						{
							int[] cursor = GetDragPos();
							int[] humanDraw = focus_.GetDrawPos();
							int xdiff = humanDraw[0] - cursor[0];
							int ydiff = humanDraw[1] - focus_.GetHeight()[0] - cursor[1];
							// dist is the squared distance, so the threshold 8 * 8 means more than
							// 8 pixels. Beyond it, the cursor moves half the gap each pass: a gap
							// of (20,0) gives dist 400 and a move of 10. Within it, the cursor
							// snaps onto the head. Integer division truncates, which is why the
							// snap step is needed to finish the approach.
							int dist = xdiff * xdiff + ydiff * ydiff;
							if (8 * 8 < dist)
							{
								apdat_.player_.SetCursor(cursor[0] + xdiff / 2, cursor[1] + ydiff / 2);
							}
							else
							{
								apdat_.player_.SetCursor(humanDraw[0], humanDraw[1] - focus_.GetHeight()[0]);
							}
							// The drag position is reread after the player cursor moved, so the
							// form cursor follows the same point.
							cursor = GetDragPos();
							SetCursor(cursor[0], cursor[1]);
						}
						else
						{
							// Camera mode 1 cannot last without a focus, so it falls back to 0.
							cameraMode_ = 0;
						}
					}
				}

				if (canvas_.CheckKeyPulse(1048576))
				{
					// With a focus, the first press of key 1048576 starts camera tracking and a
					// second press opens the pursuit form for that human. Without a focus, the
					// chip under the cursor decides what opens.
					if (focus_ != null)
					{
						if(cameraMode_ == 0)
						{
							cameraMode_ = 1;
						}
						else if (cameraMode_ == 1)
						{
							return Push(SubForm.CreateFriendParamPursuit(focus_));
						}
					}
					else
					{
						ChipBase cursorChip = GetCursorChip();
						if (cursorChip == null)
						{
							return true;
						}
						else if (cursorChip is WharfChip)
						{
							// Wharf chips respond only when the player has no current ship or its
							// state_ is 3. The chip must have an area and the area must be open.
							if (apdat_.player_.currentShip_ == null || apdat_.player_.currentShip_.state_ == 3)
							{
								WharfArea area = ((WharfChip)cursorChip).GetArea();
								if (area == null || !((WharfChip)cursorChip).IsOpenArea())
								{
									return true;
								}
								int type = area.GetBlock().type_;
								// new_ is set on the area before the block type is examined, so it
								// is set even when the type matches none of the branches and the
								// pass ends with true.
								area.new_ = 1;
								if (type == 3)
								{
									return Push(new SubForm(31));
								}
								else if (type == 1)
								{
									return Push(SubForm.CreateWharfShopSelect(area));
								}
								else if (type == 0)
								{
									return Push(SubForm.CreateBuildWharfBlock(area));
								}
								else if (type == 2)
								{
									// For block type 2, a pending event area form from
									// CheckChangeEventArea takes precedence over the wharf quest.
									SubForm result = apdat_.player_.CheckChangeEventArea();
									if (result != null)
									{
										return Push(result);
									}
									return Push(SubForm.CreateWharfQuest(area));
								}
							}
						}
						else if (cursorChip is ShipInChip)
						{
							ShipInChip sicChip = (ShipInChip)cursorChip;
							// Chips that fail IsSelectOk are ignored. A prison building opens the
							// prison crew list, and any other building opens its build info.
							if (!sicChip.IsSelectOk())
							{
								return true;
							}
							if (sicChip.building_.GetModel().IsPrizon())
							{
								return Push(new SubForm(SubForm.TYPE_PRIZON_CREW_LIST));
							}
							return Push(SubForm.CreateBuildInfo(sicChip.building_));
						}
						else if (cursorChip is DeckChip)
						{
							DeckChip cursorDeckChip = (DeckChip)cursorChip;
							// Only the chip that IsBuildParentChip accepts supplies a model, so
							// other chips of the same building open nothing. Model types 0 and 1
							// open the MAP_SELECT_W form.
							data.DeckObjModel model = !cursorDeckChip.IsBuildParentChip() ? null : cursorDeckChip.building_.GetModel();
							if (model == null)
							{
								return true;
							}
							int type = model.type_;
							if (type == 0 || type == 1)
							{
								return Push(new SubForm(MAP_SELECT_W));
							}
						}
					}
				}
			}
			else if (state_ == 1)
			{
				// 置くモード
				if (apdat_.player_.GetCurrentMap().baseType_ != 1)
				{
					ChangeState(0);
					return true;
				}
				MoveCursor();

				ShipInMap map = (ShipInMap)apdat_.player_.GetCurrentMap();
				ShipInChip chip = (ShipInChip)GetCursorChip();

				// buildNo_ selects the model to place and must be a valid index into
				// shipInChipModel_.
				data.ShipInChipModel model = apdat_.shipInChipModel_[buildNo_];

				if (canvas_.CheckKeyPulse(2048))
				{
					// Key 2048 flips save_.ints[14] between 0 and 1. The popup appears only when
					// the flag becomes 0 while the held model has type_ 4.
					apdat_.save_.ints[14] = apdat_.save_.ints[14] != 0 ? 0 : 1;
					if (apdat_.save_.ints[14] == 0 && model.type_ == 4)
					{
						apdat_.RemoveAllPopup();
						apdat_.AddPopup(Language.TranslateText("<co=40,160,60>緑枠</co>は立寄りやすい範囲です", true), -1, 80);
					}
				}

				// A chip the model cannot be built on is treated as no chip, so it can neither be
				// built on nor keep the build effect.
				if (chip != null && !map.CheckBuild(model, chip.GetAX(), chip.GetAY()))
				{
					chip = null;
				}

				// The build effect wait is cancelled when there is no chip, or when the cursor has
				// left the chip recorded in buildEffectX_/Y_.
				if (chip == null || (buildEffectWait_ > 0 && (chip.GetAX() != buildEffectX_ || chip.GetAY() != buildEffectY_)))
				{
					buildEffectWait_ = 0;
				}

				if (canvas_.CheckKeyPulse(1048576) && chip != null)
				{
					// Money is checked before the stock of models with noNumLimit_ 1. Only when
					// both pass does the build go ahead in this order: play the sound, build,
					// update map info, subtract buildCost_, decrement the stock, then reassign a
					// room for every human in group 0.
					if (apdat_.player_.GetMoney() < model.buildCost_.Get())
					{
						apdat_.RemoveAllPopup();
						apdat_.AddPopup(Player.GetLowCostText(0));
					}
					else if (model.noNumLimit_ == 1 && model.GetNum() <= 0)
					{
						apdat_.RemoveAllPopup();
						apdat_.AddPopup(LT("<0>を持っていません ", model.name_));
					}
					else
					{
						apdat_.PlaySe(34);
						chip.Build(map, buildNo_, 0);
						apdat_.player_.UpdateMapInfo();
						apdat_.player_.AddMoney(2, -model.buildCost_.Get());

						if (model.noNumLimit_ == 1)
						{
							model.Add(-1);
						}

						for (int i = 0; i < apdat_.humans_[0].Size(); i++)
						{
							Human human = (Human)apdat_.humans_[0].ElementAt(i);
							apdat_.player_.SetMyRoom(human);
						}
						// Event 124 opens its camera move only when it has not been checked yet
						// and the map has chips without road. The camera targets the first such
						// chip. The Push result is not returned, so the pass continues.
						if (!apdat_.eventList_[124].CheckEvent() && 0 < map.noRoadChips_.Size())
						{
							ShipInChip noRoadChip = map.noRoadChips_.ElementAt(0);
							Push(SubForm.CreateCameraMoveToEvent(124, map, noRoadChip.GetDrawX() + 30, noRoadChip.GetDrawY() + 15));
						}
					}
					// The effect position and a wait of 40 are recorded after a press on a valid
					// chip, whether or not the build went ahead.
					this.buildEffectX_ = chip.GetAX();
					this.buildEffectY_ = chip.GetAY();
					this.buildEffectWait_ = 40;
				}
				else
				{
					// In this mode, key 1024 leaves for state 0 and opens sub form 14. Soft label
					// 42 only leaves, while 27 and 28 switch the storey and redraw without
					// leaving.
					if (canvas_.CheckKeyPulse(1024))
					{
						ChangeState(0);
						return Push(new SubForm(14));
					}
					if (apdat_.IsPushSoftLabel(42))
					{
						ChangeState(0);
					}
					else if (apdat_.IsPushSoftLabel(27))
					{
						// 一階へ
						apdat_.player_.SetShipStorey(3);
						InitMapChangeEffect();
						ResetOffscreen();
					}
					else if (apdat_.IsPushSoftLabel(28))
					{
						// 二階へ
						apdat_.player_.SetShipStorey(2);
						InitMapChangeEffect();
						ResetOffscreen();
					}
				}
			}
			else if (state_ == 5)
			{
				// 連続設置モード
				MoveCursor();
				// Continuous placement toggles the same save_.ints[14] flag but shows no popup.
				if (canvas_.CheckKeyPulse(2048))
				{
					apdat_.save_.ints[14] = apdat_.save_.ints[14] != 0 ? 0 : 1;
				}
				ShipInChip chip = (ShipInChip)GetCursorChip();
				if (canvas_.CheckKeyPulse(1048576))
				{
					// buildRoadStartX_ set to -1 means no start point yet. The first press needs a
					// chip under the cursor and records its position; the second press does not
					// need a chip.
					if (buildRoadStartX_ == -1 )
					{
						if (chip != null)
						{
							buildRoadStartX_ = chip.GetAX();
							buildRoadStartY_ = chip.GetAY();
							SetStateSoftLabel();
						}
						return true;
					}
					else
					{
						ShipInChipModel model = apdat_.shipInChipModel_[buildNo_];

						// 建設
						int price = GetBuildRoadPrice();
						// If the player cannot afford the range, the start point is kept, so
						// pressing again retries the same range.
						if (apdat_.player_.GetMoney() < price)
						{
							apdat_.AddPopup(Player.GetLowCostText(0));
							return true;
						}
						apdat_.PlaySe(34);
						apdat_.player_.AddMoney(2, -price);
						
						ShipInMap map = (ShipInMap)apdat_.player_.GetCurrentMap();

						Vector vec = GetBuildRoadList();
						// Each position from GetBuildRoadList is an (x, y) pair written straight
						// into modelID_, without calling Build. UpdateMapInfo and ResetOffscreen
						// afterwards refresh the derived state and the picture.
						for (int i = 0; i < vec.Size(); i++)
						{
							int[] pos = (int[])vec.ElementAt(i);
							ShipInChip c = map.mapchips_[pos[1]][pos[0]];

							ShipInChipModel oldModel = c.GetModel();

							ShipInChipModel currentModel = apdat_.shipInChipModel_[buildNo_];
							c.modelID_ = buildNo_;
						}

						buildRoadStartX_ = -1;
						buildRoadStartY_ = -1;
						
						apdat_.player_.UpdateMapInfo();
						ResetOffscreen();
					}
				}
				else
				{
					if (canvas_.CheckKeyPulse(1024))
					{
						ChangeState(0);
						return Push(new SubForm(14));
					}
					if (apdat_.IsPushSoftLabel(42))
					{
						ResetOffscreen();
						ChangeState(0);
					}
					else if (apdat_.IsPushSoftLabel(27))
					{
						// 一階へ
						apdat_.player_.SetShipStorey(3);
						InitMapChangeEffect();
						ResetOffscreen();
					}
					else if (apdat_.IsPushSoftLabel(28))
					{
						// 二階へ
						apdat_.player_.SetShipStorey(2);
						InitMapChangeEffect();
						ResetOffscreen();
					}
				}
			}
			else if (state_ == 2)
			{
				// 撤去モード
				MoveCursor();
				if (canvas_.CheckKeyPulse(2048))
				{
					apdat_.save_.ints[14] = apdat_.save_.ints[14] != 0 ? 0 : 1;
				}

				ShipInMap map = (ShipInMap)apdat_.player_.GetCurrentMap();
				ShipInChip chip = (ShipInChip)GetCursorChip();

				ShipInChipModel model = apdat_.shipInChipModel_[buildNo_];

				if (chip == null || (this.buildEffectWait_ > 0 && (chip.GetAX() != this.buildEffectX_ || chip.GetAY() != this.buildEffectY_)))
				{
					this.buildEffectWait_ = 0;
				}

				if (canvas_.CheckKeyPulse(1048576) && chip != null)
				{
					// A press is ignored while the wait is positive, which happens only while the
					// cursor still rests on the chip just edited, since 517 cancels the wait once
					// it moves away.
					if (0 < this.buildEffectWait_)
					{
						return true;
					}

					ShipInChipModel cursorModel = chip.GetModel();

					// With a start point set, the second press clears every chip from
					// GetBuildRoadList to model 0 and resets the start point.
					if (buildRoadStartX_ != -1)
					{
						apdat_.PlaySe(35);
						
						Vector vec = GetBuildRoadList();
						for (int i = 0; i < vec.Size(); i++)
						{
							int[] pos = (int[])vec.ElementAt(i);
							ShipInChip c = map.mapchips_[pos[1]][pos[0]];
							c.modelID_ = 0;
						}
						buildRoadStartX_ = -1;
						buildRoadStartY_ = -1;
						
						apdat_.player_.UpdateMapInfo();
						ResetOffscreen();
					} else {
						// A destructible chip whose model type_ is 0 starts a range removal
						// instead of being removed alone.
						if (chip.IsDestruct() && cursorModel.type_ == 0)
						{
							buildRoadStartX_ = chip.GetAX();
							buildRoadStartY_ = chip.GetAY();
							SetStateSoftLabel();
							return true;
						}

						// 倉庫は最後の一個は撤去しない
						if (!chip.IsDestruct()) return true;
						if (chip.building_ != null)
						{
							string name = string.Empty;
							ShipInMap[] inMaps = apdat_.player_.currentShip_.GetShip().inMap_;
							// The warehouse, prison and type 7 chips are counted across every
							// floor in inMap_. A total of 1 or less pushes a dialog naming the
							// building instead of removing it. For example, one warehouse on a
							// single floor gives a total of 1, so it stays.
							if (chip.building_.IsWarehouseModel())
							{
								int i = 0;
								for (int j = 0; j < inMaps.Length; j++)
								{
									i += inMaps[j].warehouseChips_.Size();
								}
								if (i <= 1)
								{
									name = Language.TranslateText("倉庫", true);
								}							
							}
							else if (chip.building_.IsPrizonModel())
							{
								int i = 0;
								for (int j = 0; j < inMaps.Length; j++)
								{
									i += inMaps[j].prisonChips_.Size();
								}
								if (i <= 1)
								{
									name = Language.TranslateText("牢屋", true);
								}							
							}
							else if (chip.building_.GetModel().type_ == 7)
							{
								int i = 0;
								for (int j = 0; j < inMaps.Length; j++)
								{
									i += inMaps[j].analyzeChips_.Size();
								}
								if (i <= 1)
								{
									name = LT("解析所");
								}							
							}
							if (0 < StringEx.Length(name))
							{
								return Push(SubForm.MakeDialog(LT("", name)));
							}
						}
						// Removing a stock-limited model that is not a shop returns one unit to
						// its stock.
						if (cursorModel.noNumLimit_ == 1 && !cursorModel.IsShop())
						{
							cursorModel.Add(1);
						}

						if (chip.building_ != null)
						{
							// A building gets the removal effect on every chip of its areaChips_,
							// offset by (30,14) from each draw position; a chip without a building
							// gets one effect.
							for (int i1 = 0; i1 < chip.building_.areaChips_.Length; i1++)
							{
								for (int i2 = 0; i2 < chip.building_.areaChips_[i1].Length; i2++)
								{
									int effx = chip.building_.areaChips_[i1][i2].GetDrawX();
									int effy = chip.building_.areaChips_[i1][i2].GetDrawY();
									apdat_.AddEffect(0, map.baseType_, effx + 30, effy + 14, 23);
								}
							}
						} else {
							apdat_.AddEffect(0, map.baseType_, chip.GetDrawX() + 30, chip.GetDrawY() + 14, 23);
						}
						
						chip.Destruct();
						apdat_.PlaySe(35);

						ResetOffscreen();
						apdat_.player_.AddEffectChipParamUp(map, map.ColParam(true));
						apdat_.player_.UpdateMapInfo();

						// The removed chip is recorded with a wait of 40, so the next press on it
						// is ignored until the wait runs out or the cursor moves away.
						this.buildEffectX_ = chip.GetAX();
						this.buildEffectY_ = chip.GetAY();
						this.buildEffectWait_ = 40;
					}

				}
				else
				{
					if (canvas_.CheckKeyPulse(1024))
					{
						ChangeState(0);
						return Push(new SubForm(14));
					}
					if (apdat_.IsPushSoftLabel(42))
					{
						ChangeState(0);
					}
					else if (apdat_.IsPushSoftLabel(27))
					{
						// 一階へ
						apdat_.player_.SetShipStorey(3);
						InitMapChangeEffect();
						ResetOffscreen();
					}
					else if (apdat_.IsPushSoftLabel(28))
					{
						// 二階へ
						apdat_.player_.SetShipStorey(2);
						InitMapChangeEffect();
						ResetOffscreen();
					}
				}
			}
			else if (state_ == 6)
			{

				// 入れ替えモード
				MoveCursor();


				ShipInMap map = (ShipInMap)apdat_.player_.GetCurrentMap();
				ShipInChip chip = (ShipInChip)GetCursorChip();

				if (canvas_.CheckKeyPulse(2048))
				{
					apdat_.save_.ints[14] = apdat_.save_.ints[14] != 0 ? 0 : 1;
					// replaceModel_ is -1 while nothing is held, so Lib.CheckLength guards the
					// index before the model type is read.
					if (Lib.CheckLength(apdat_.shipInChipModel_, replaceModel_) && apdat_.save_.ints[14] == 0 && apdat_.shipInChipModel_[replaceModel_].type_ == 4)
					{
						apdat_.RemoveAllPopup();
						apdat_.AddPopup(LT("<co=40,160,60>緑枠</co>は立寄りやすい範囲です"), -1, 80);
					}
				}


				if (canvas_.CheckKeyPulse(1048576)) // 決定ボタン
				{
					// While a model is held, a cursor chip that cannot take it is treated as no
					// chip.
					if (chip != null && replaceModel_ != -1 && !map.CheckBuild(apdat_.shipInChipModel_[replaceModel_], chip.GetAX(), chip.GetAY()))
					{
						chip = null;
					}

					if (chip == null) return true;
					// お金が足りない
					else if (apdat_.player_.GetMoney() < 20)
					{
						apdat_.AddPopup(Player.GetLowCostText(0));
					}
					else if (this.replaceModel_ == -1)
					{

						// 建物が置いてある場所が押された
						if (chip.GetModel().buildNone_ == 1 && chip.GetModel() != null && chip.GetModel().type_ != 0)
						{
							// The source is recorded by position, floor level_ and model id; the
							// view effect 3 gets the on-screen cell and the model as its arg_.
							this.replaceX_ = chip.GetAX();
							this.replaceY_ = chip.GetAY();
							this.replaceLevel_ = map.level_;
							this.replaceModel_ = chip.GetModelID();

							apdat_.PlaySe(20);

							// 船内マップ表示中の座標を計算
							int[] curLoc = GetCurCellLocation();

							// ビジュアルガイドをエフェクト表示
							surface.TouchEffect eff = this.view_.AddEffect(3, 0, 0, -1, null);

							eff.arg_ = new int[]{curLoc[0], curLoc[1], replaceModel_ };
						}
					}
					else if (this.replaceX_ != chip.GetAX() || this.replaceY_ != chip.GetAY())
					{

						ShipInChipModel model = apdat_.shipInChipModel_[replaceModel_];

						if (chip.CheckBuild(model))
						{
							apdat_.PlaySe(34);

							// The target's model id and contents are saved before Build replaces
							// its building. The source chip is then looked up on its own floor
							// through replaceLevel_, which may differ from the current floor.
							int replaceModelID = chip.GetModelID();

							// 入れ替え先の建物の中身を保存
							ShipInChip chipBuilding = chip.building_;
							Vector replaceCaptureCrew = chipBuilding == null ? null : chipBuilding.captureCrew_;
							Vector<object[]> itemForReplace = chipBuilding == null ? null : chipBuilding.GetWarehouseItem();
							Human replaceHuman = chipBuilding == null ? null : chipBuilding.GetHouseHuman();
							Vector<int[]> replaceShopList = chipBuilding == null ? null : chipBuilding.shopGoods_;

							chip.Build(map, replaceModel_, 0);

							// 替える前の建物を更新
							ShipInMap replaceMap = apdat_.player_.currentShip_.GetShip().inMap_[replaceLevel_];
							ShipInChip replaceChip = replaceMap.mapchips_[replaceY_][replaceX_];

							// 捕獲した船員を復元
							Vector captureCrew = replaceChip.building_.captureCrew_;

							Vector<object[]> itemForChip = replaceChip.building_.GetWarehouseItem();

							Human chipHuman = replaceChip.building_.GetHouseHuman();


							Vector<int[]> shopList = replaceChip.building_.shopGoods_;

							// 建設予定地を建設
							if (apdat_.shipInChipModel_[replaceModelID].type_ == 0)
							{
								// If the target held a type_ 0 model, the source is simply removed
								// and nothing moves back. The effect and wait are placed on the
								// target chip.
								replaceChip.Destruct();
								apdat_.AddEffect(0, map.baseType_, chip.GetDrawX() + 30, chip.GetDrawY() + 14, 23);
								this.buildEffectX_ = chip.GetAX();
								this.buildEffectY_ = chip.GetAY();
								this.buildEffectWait_ = 40;
							}
							else
							{
								// Otherwise the source is rebuilt with the target's model,
								// receives the saved contents, and the target's resident gets the
								// source coordinates as home.
								replaceChip.Build(replaceMap, replaceModelID, 0);
								if (replaceHuman != null)
								{
									replaceChip.building_.humanHouseID_ = replaceHuman.id_;
									replaceHuman.homeX_ = replaceX_;
									replaceHuman.homeY_ = replaceY_;
									replaceHuman.homeLevel_ = replaceLevel_;
								}
								replaceChip.building_.captureCrew_ = replaceCaptureCrew;
								replaceChip.building_.SetWarehouseItem(itemForReplace);
								replaceChip.building_.shopGoods_ = replaceShopList;
							}

							if(chipHuman != null)
							{
								// The source's resident moves home to the target chip on the
								// current floor.
								chip.building_.humanHouseID_ = chipHuman.id_;
								chipHuman.homeX_ = chip.GetAX();
								chipHuman.homeY_ = chip.GetAY();
								chipHuman.homeLevel_ = map.level_;
							}

							chip.building_.captureCrew_ = captureCrew;
							
							chip.building_.SetWarehouseItem(itemForChip);
							
							chip.building_.shopGoods_ = shopList;

							ResetOffscreen();

							apdat_.player_.AddEffectChipParamUp(map, map.ColParam(true));
							apdat_.player_.AddEffectChipParamUp(replaceMap, replaceMap.ColParam(true));

							apdat_.player_.UpdateMapInfo();
							apdat_.player_.AddMoney(2, -20);

							// All four replace fields go back to -1 after a completed swap, which
							// ends the hold.
							replaceX_ = -1;
							replaceY_ = -1;
							replaceLevel_ = -1;
							replaceModel_ = -1;

							if (!apdat_.eventList_[124].CheckEvent() && 0 < map.noRoadChips_.Size())
							{
								ShipInChip noRoadChip = map.noRoadChips_.ElementAt(0);
								Push(SubForm.CreateCameraMoveToEvent(124, map, noRoadChip.GetDrawX() + 30, noRoadChip.GetDrawY() + 15));
							}
						}

					}
				}
				else
				{
					if (canvas_.CheckKeyPulse(1024))
					{
						ChangeState(0);
						return Push(new SubForm(14));
					}
					if (apdat_.IsPushSoftLabel(42))
					{
						ChangeState(0);
					}
					else if (apdat_.IsPushSoftLabel(27))
					{
						// 一階へ
						apdat_.player_.SetShipStorey(3);
						InitMapChangeEffect();
						ResetOffscreen();
					}
					else if (apdat_.IsPushSoftLabel(28))
					{
						// 二階へ
						apdat_.player_.SetShipStorey(2);
						InitMapChangeEffect();
						ResetOffscreen();
					}
				}
			}
			else if (this.state_ == 4)
			{

				// 置けないモード
				ChangeState(0);

			}
			else if (this.state_ == 3)
			{
				// When mapSelectOneFrameSkip_ is set, one whole call ignores input and clears the
				// flag.
				if (this.mapSelectOneFrameSkip_)
				{
					this.mapSelectOneFrameSkip_ = false;
					return true;
				}

				ProcessMapChange(canvas_.CheckKeyRepeat(131072), (canvas_.CheckKeyRepeat(524288) || apdat_.IsPushSoftLabel(27)));

				// Any of these inputs closes the dialog and decides the map change. If the focused
				// entry of GetMapChangeList is -1, the MAP_SELECT_W form is pushed first.
				if (canvas_.CheckKeyPulse(1048576) || canvas_.CheckKeyPulse(262144) || canvas_.CheckKeyPulse(65536) || apdat_.IsPushSoftLabel(3))
				{
					// ダイアログを閉じる
					if(this.mapSelectDialog_ != null)
					{
						this.mapSelectDialog_.Finish();
					}
					this.mapSelectDialog_ = null;

					if (GetMapChangeList()[this.mapSelectFocus_] == -1)
					{
						Push(new SubForm(MAP_SELECT_W));
					}
					DecideMapChangeState();
				}
			}
			else if (this.state_ == 7)
			{
				// While the log is shown, logPage_ is updated on every call, and soft label 3
				// returns to state 0.
				if (logPage_ != null) logPage_.Update();

				if (apdat_.IsPushSoftLabel(3))
				{
					ChangeState(0);
				}
			}
			else if (this.state_ == 8)
			{
				// ブロック撤去モード
				MoveCursor();
				if (canvas_.CheckKeyPulse(2048))
				{
					apdat_.save_.ints[14] = apdat_.save_.ints[14] != 0 ? 0 : 1;
				}

				ShipInMap map = (ShipInMap)apdat_.player_.GetCurrentMap();
				ShipInChip chip = (ShipInChip)GetCursorChip();

				ShipInChipModel model = apdat_.shipInChipModel_[buildNo_];

				if (chip == null || (this.buildEffectWait_ > 0 && (chip.GetAX() != this.buildEffectX_ || chip.GetAY() != this.buildEffectY_)))
				{
					this.buildEffectWait_ = 0;
				}

				if (canvas_.CheckKeyPulse(1048576) && chip != null)
				{
					if (0 < this.buildEffectWait_)
					{
						return true;
					}

					// The first press records the corner chip. The second press removes every
					// destructible chip in the rectangle from GetDestructRect, read as x, y, width
					// and height: {2,3,4,2} covers x 2 to 5 and y 3 to 4.
					if (buildRoadStartX_ == -1)
					{
						buildRoadStartX_ = chip.GetAX();
						buildRoadStartY_ = chip.GetAY();
						SetStateSoftLabel();
					}
					else
					{
						// フィルタリングブロック撤去
						int[] rect = GetDestructRect();

						ShipInChip[][] chips = map.mapchips_;
						ShipInMap[] inMaps = apdat_.player_.currentShip_.GetShip().inMap_;

						for (int cy = rect[1]; cy < rect[1] + rect[3]; cy++)
						{
							for (int cx = rect[0]; cx < rect[0] + rect[2]; cx++)
							{
								// Positions outside the map are skipped, so the rectangle may
								// extend past the edges.
								if (!Lib.CheckLength(chips, cx, cy)) continue;
								ShipInChip c = chips[cy][cx];
								if (!c.IsDestruct()) continue;

								if (c.building_ != null)
								{
									if (c.building_.IsWarehouseModel())
									{
										int i=0;
										// The counts are taken again for each chip, after
										// map.UpdateMapInfo(false) has run for every earlier
										// removal in the rectangle.
										for (int j = 0; j < inMaps.Length; j++)
										{
											i += inMaps[j].warehouseChips_.Size();
										}
										if (i <= 1)
										{
											// Unlike single removal, the last warehouse, prison or
											// type 7 chip is skipped silently, without a dialog.
											continue;
										}							
									}
									else if (c.building_.IsPrizonModel())
									{
										int i = 0;
										for (int j = 0; j < inMaps.Length; j++)
										{
											i += inMaps[j].prisonChips_.Size();
										}
										if (i <= 1)
										{
											continue;
										}							
									}
									else if (c.building_.GetModel().type_ == 7)
									{
										int i = 0;
										for (int j = 0; j < inMaps.Length; j++)
										{
											i += inMaps[j].analyzeChips_.Size();
										}
										if (i <= 1)
										{
											continue;
										}							
									}
								}
								
								ShipInChipModel cursorModel = c.GetModel();
								if (cursorModel.noNumLimit_ == 1 && !cursorModel.IsShop())
								{
									cursorModel.Add(1);
								}

								if (c.building_ != null)
								{
									for (int i1 = 0; i1 < c.building_.areaChips_.Length; i1++)
									{
										for (int i2 = 0; i2 < c.building_.areaChips_[i1].Length; i2++)
										{
											int effx = c.building_.areaChips_[i1][i2].GetDrawX();
											int effy = c.building_.areaChips_[i1][i2].GetDrawY();
											apdat_.AddEffect(0, map.baseType_, effx + 30, effy + 14, 23);
										}
									}
								} else {
									apdat_.AddEffect(0, map.baseType_, c.GetDrawX() + 30, c.GetDrawY() + 14, 23);
								}

								c.Destruct();
								
								map.UpdateMapInfo(false);
							}
						}

						// One sound, one redraw and one map info update follow the whole
						// rectangle, and the start point is cleared.
						apdat_.PlaySe(35);

						ResetOffscreen();
						apdat_.player_.AddEffectChipParamUp(map, map.ColParam(true));
						apdat_.player_.UpdateMapInfo();

						buildRoadStartX_ = -1;
						buildRoadStartY_ = -1;

						// The wait is recorded on the cursor chip, not on the chips that were
						// removed.
						this.buildEffectX_ = chip.GetAX();
						this.buildEffectY_ = chip.GetAY();
						this.buildEffectWait_ = 40;
					}

				}
				else
				{
					if (canvas_.CheckKeyPulse(1024))
					{
						ChangeState(0);
						return Push(new SubForm(14));
					}
					if (apdat_.IsPushSoftLabel(42))
					{
						ChangeState(0);
					}
					else if (apdat_.IsPushSoftLabel(27))
					{
						// 一階へ
						apdat_.player_.SetShipStorey(3);
						InitMapChangeEffect();
						ResetOffscreen();
					}
					else if (apdat_.IsPushSoftLabel(28))
					{
						// 二階へ
						apdat_.player_.SetShipStorey(2);
						InitMapChangeEffect();
						ResetOffscreen();
					}
				}

			}
			return true;
		}

	}
}
