/*
 * Implements several SubForm modes, each driven by a per-frame process method with a matching draw
 * method, plus a static factory or init where needed: choosing one bounty crew member to recruit
 * or cash in, a version check, a camera pan to an event spot, a net battle-point ranking with
 * challenges, and setup for forced editing. Process methods advance through processStep_ and
 * return the result of Push or Pop whenever they change forms. The version check and the ranking
 * each start a JThread on this form, then poll th_ and threadState_ every frame until th_ is null.
 * For the ranking, ReloadNetRankData fills ary1_ and list1_. Dialogs whose answer matters are kept
 * in dialog_, and their result_ is read at the start of a later call.
 */
using System;
using bririlin.common.cfg;
using bririlin.unity.graph;
using bririlin.unity.io;
using bririlin.unity.system;
using bririlin.unity.ui;
using bririlin.unity.util;
using ext.util;
using main;
using game;
using java.lang;

namespace form
{
	/**
	 * 複数の中でひとつ選んで、実行するフォーム
	 */
	public partial class SubForm : MyFormBase , java.lang.JRunnable
	{
		//*******************************
		//獲得処理
		//*******************************
		
	
		bool ProNetBattleGetCrew(){
			
			formMan_.DrawAllForms();
			
			// Step 0 browses the bounty list. The confirm key opens the step-1 choice with value1_
			// reset to 0, soft label 3 closes the form, and soft label 19 changes which column
			// value2_ shows.
			if(processStep_ == 0){
				SetSoftLabel(19, 0);
				SlipScrollControl(ary1_.Size(), 5 , 24);
				if(canvas_.CheckKeyPulse(1048576)){
					value1_ = 0;
					processStep_ = 1;
				}else if(apdat_.IsPushSoftLabel(3)){
					return Pop();
				}else if(apdat_.IsPushSoftLabel(19)){
					// (v+1)%2 cycles value2_ 0, 1, 0, so each press swaps the right-hand column.
					value2_ = ((int)value2_+1)%2;
				}
			}else if(processStep_ == 1){
				
				// In this mode a pending dialog can only be the full-crew question from step 1.
				// Answer 0 opens the farewell form, and either way the list goes back to step 0.
				if(dialog_ != null){
					int msgID = dialog_.result_;
					dialog_ = null;
					if(msgID == 0){
						Push(CreateFriendGoodBye());
					}
					processStep_ = 0;
					return true;
				}
				
				SetSoftLabel(0, 3);
				
				formMan_.DrawAllForms();
				if(canvas_.CheckKeyRepeat(131072) || canvas_.CheckKeyRepeat(524288)){
					// Adding 1+2 and taking %2 flips value1_ for either key. For example, 0
					// becomes 3%2 = 1 and 1 becomes 4%2 = 0.
					value1_ = ((int)value1_+1+2)%2;
				}else if(canvas_.CheckKeyPulse(1048576)){
					game.Character crew = (game.Character)ary1_.ElementAt(select_);
						if((int)value1_ == 0){
							
							// Capacity is checked before any cost, so a full crew never pays. The
							// dialog is kept in dialog_ so that its answer is handled at the top
							// of step 1.
							if(!apdat_.player_.IsCrewAddCheck()){
								dialog_ = MakeDialog(bririlin.unity.util.Language.TranslateText("これ以上船員を増やせません\n船員と別れますか", true), BUTTONSTR_HAI_IIE);
								return Push(dialog_);
							}
							
							long money = crew.GetPrizeFriendPrice();
							int costMedal = crew.GetFriendMedalCost();
							// Money is checked before medals. On either shortfall the form returns
							// to step 0 without deducting anything: event 107 runs for missing
							// money, and a cost dialog is shown for missing medals.
							if(apdat_.player_.GetMoney() < money){
								processStep_ = 0;
								apdat_.eventList_[107].ExeEvent();
								return true;
							}else if(apdat_.player_.GetResearchPoint(1) < costMedal){
								processStep_ = 0;
								return Push(game.Player.CreateLowCostDialog(2, costMedal));
							}else{
								// Both costs are taken only after both checks have passed.
								apdat_.player_.AddMoney(2, -money);
								apdat_.player_.AddResearchPoint(0, 1, -costMedal);
								
								//Log
								Assets.MonkeyScript.MonkeyGameLog.SendPlayerCoinData ("0", "" + costMedal, "" + apdat_.GetMedal (), "SFPRIZON_CREW_LIST_FRIEND", "2");
								// The list is popped before the decision form for this crew member
								// is pushed, and the method returns that push's result.
								Pop();
								Assets.MonkeyScript.MonkeyGameLog.SendPlayerCharacterData (crew.jobID_, crew.modelID_, Assets.MonkeyScript.MonkeyGameLog.CharacterDoType.get, Assets.MonkeyScript.MonkeyGameLog.CharacterGetType.none, "SFPRIZON_CREW_LIST_FRIEND", apdat_.humans_[0].Size (), apdat_.GetHumanSizeByZhiye (crew.jobID_));
							
								return Push(CreateDecideNewFriend(crew));
							}
							
							
						}else if((int)value1_ == 1){
							// Cashing in credits the prize price and closes the list without
							// opening another form.
							apdat_.player_.AddMoney(2, crew.GetPrizePrice());
							return Pop();
						}
					}else if(apdat_.IsPushSoftLabel(3)){
						processStep_ = 0;
						return true;
					}
			}
			return true;
		}
		
		void DrawNetBattleGetCrew(Graphics g){
			DrawWindow(g, LIST_WINDOW_W, 181, 0 , WINDOW_OFFSET_Y, bririlin.unity.util.Language.TranslateText("賞金首", true));
			g.SetColor(255,255,255);
			string subStr = string.Empty;
			// value2_ picks the header text that matches the column drawn at the right of each row
			// below.
			if((int)value2_ == 0){
				subStr = LT("賞金額");
			}
			if((int)value2_ == 1){
				subStr = LT("ｼﾞｮﾌﾞﾏｽﾀｰ");
			}
			if ((int)value2_ == 2) {
				subStr = LT("職業");
			}
			if(Jp()){
				g.DrawString(subStr, LIST_WINDOW_W-60, 27);
			}else{
				g.DrawString(subStr, LIST_WINDOW_W-12, 27, 4);
			}
			
			g.SetColor(191, 172, 147);
			g.DrawRect(10,44,208,128);
			g.SetColor(219, 208, 196);
			g.DrawRect(11,45,206,126);
			g.SetColor(246, 247, 243);
			g.FillRect(12,46,205,125);

			int y = 51;
			int baseY = y+1;
			// Touch scrolling and the scrollbar are registered only while browsing. In step 1 the
			// list is drawn as a still background under the overlay.
			if(processStep_ == 0){
				AddTouchSlipScroll (	g, 									// touchゾーンに関わる
				                                 0, 									// touchゾーンに関わる
				                                 baseY, 							// touchゾーンに関わる
				                                 228, 							// touchゾーンに関わる
				                                 114, 						// touchゾーンに関わる
				                                 24, 					// touchゾーンに関わる
				                                 ary1_.Size (), 						// touchゾーンに関わる
				                                 6);
				DrawSlipScroll (	g, 								// drawに関わる
				                             221, 						// drawに関わる
				                             44, 						// drawに関わる
				                             128, 	// drawに関わる
				                             ary1_.Size (),  					// drawに関わる
				                             6);
			}
			g.SetClip(0,baseY,228,114);
			// Up to six rows from scrollValue_ are drawn, and y subtracts camY_ for smooth
			// scrolling. With baseY 52, i 2 and camY_ 24, y = 52+48-24-2 = 74.
			for(int i=scrollValue_; i<scrollValue_+5+1 && i < ary1_.Size(); i++){
				y = baseY + 24 * i - (int)camY_ - 2;
				game.Character crew = (game.Character)ary1_.ElementAt(i);
				
				if(processStep_ == 0){
					FillCommandArea(g, select_ == i, 16, y+1, 196, 15, Camera(131072|i));
				}
				
				
				
				int dx = -12;
				g.ClipRect(21+dx, y, 21, 17, true);
				// Only the selected crew member animates, using loopCounter_ modulo the body
				// animation's frame count. Every other row holds frame 0.
				crew.Draw(g, 33+dx, y+24, 0, 5, select_ != i?0:loopCounter_%apdat_.resBody_.seb[5].GetMaxFrame());
				g.PopClip();
				apdat_.resWindow_.DrawSeb(g, 45+dx , y+2, 7, 1);
				
				apdat_.DrawNumImage(g, 37, crew.GetReaderLv(), 54+dx, y+4+8-2);
				
				g.SetColor(AppData.COLOR_FONT_BLACK);
				g.DrawString(crew.GetJobName(),62+dx, y+4);
				if((int)value2_ == 0){
					ext.util.Lib.DrawMoney(g, crew.GetPrizePrice(), 203, y+4, 4, 1);
				}else if((int)value2_ == 1){
					int size = crew.masterJob_.Size();
					
					// The job-master icon and count appear only when the crew member has at least
					// one entry in masterJob_.
					if(0 < size){
						int iconX = 171;
						int iconY = y+4;
						apdat_.resWindow_.DrawSeb(g, iconX, iconY, 53);
						apdat_.DrawNumImage(g, 30, size, iconX+18, iconY, 0 ,2);
						}
				}
				g.SetColor(241,232,216);
				g.FillRect(12,y+18,205,1);
			}
			g.ClearClip();
			
			DrawMiniBox(g, 8, 177, 214);
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString2(LF("10,,+1"), LT("１人だけ仲間or清算できます"), 114, 181, 2);
			// Step 1 dims the screen and draws the recruit-or-cash-in panel for the selected crew
			// member. offsetY of -20 shifts the upper parts of the panel upward.
			if(processStep_ == 1){
				g.SetOrigin(0, 0);
				FillFullAlpha(g);
				ext.util.Lib.SetCenterOrigin(g);
				int offsetY = -20;
				apdat_.DrawSubBox(g, 24, 81+offsetY, 193, 26);
				
				game.Character crew = (game.Character)ary1_.ElementAt(select_);
				
				g.SetColor(255,255,255);
				g.DrawString(crew.GetJobName(), 120, 89+offsetY, 2);
				int gx = 0;
				int gy = 111+offsetY;
				int gw = 240;
				// With offsetY -20, the gradient band starts at gy 91 and is 73 pixels high.
				// One-pixel lines are drawn at gy and gy+gh.
				int gh = 53+java.lang.JMath.Abs(offsetY);
				ext.util.Lib.FillGradationRectV(g, gx, gy, gw, gh, ext.util.Lib.GetColorOfRGB(247,218,114), ext.util.Lib.GetColorOfRGB(255,253,201), 2);
				g.SetColor(214, 152, 41);
				g.FillRect(gx, gy, gw, 1);
				g.FillRect(gx, gy+gh, gw, 1);
				
				
				apdat_.jobList_[0].DrawSample(g, 0 , 37, 159, 5, 0);
				apdat_.jobList_[0].DrawSample(g, 0 , 87, 159, 6, 0);
				
				crew.Draw(g, 62 , 153, 0, 50, 0);
				
				//吹き出し
				data.Balloon.DrawFukidashi(g, 21, 62, 134);
				
				//ジョブマスター
				int size = crew.masterJob_.Size();
				if(0 < size){
					int dx = 26;
					int dy = 118+offsetY;
					
					int fix = 0;
					if(!Jp()){
						fix = -10;
					}
					
					apdat_.resWindow_.DrawSeb(g, dx+fix, dy, 92);
					int[] sprite = apdat_.resWindow_.seb[92].GetSprite(0,1);
					// Korean text moves the count up one pixel. Entries 6 and 7 of the icon
					// frame's sprite data offset the number from the icon.
					if(AppData.isKO()){
						dy--;
					}apdat_.DrawNumImage(g, 30, size, dx-(Jp()?0:10)+sprite[6]+1, dy+sprite[7]+2, 0, 2);
				}
				
				// Options start at 115-20+20/4 = 100 and step by 23+20/2 = 33 pixels. That puts
				// recruit at 100 and cash-in at 133, and the option equal to value1_ is
				// highlighted.
				int line = 115+offsetY+java.lang.JMath.Abs(offsetY)/4;
				for(int i=0; i<2; i++){
					_drawSelectBox(g,i!=0?bririlin.unity.util.Language.TranslateText("清算する", true):bririlin.unity.util.Language.TranslateText("仲間にひきこむ", true),106, line, i == (int)value1_, Slist(917504|i, 0) );
					line += 23+java.lang.JMath.Abs(offsetY)/2;
				}
				
				apdat_.DrawSubBox(g, 2, 168, 236, 26);
				
				g.SetColor(255,255,255);
				if((int)value1_ == 0){
					game.Character friend = crew;
					int costMedal = friend.GetFriendMedalCost();
					long money = friend.GetPrizeFriendPrice();
					// With a medal cost, the line is built from text, the medal icon, the number
					// and more text, all centred as one run. The total width is w1+2+nw+2+w2,
					// where nw is 18 for the icon plus 8 per GetNumWidth unit; for example,
					// GetNumWidth 2 gives nw 34.
					if(0 < costMedal){
						string moneyText = LT("<0>Ｇと",AppData.CommaSeparate(money));
						string joinText = bririlin.unity.util.Language.TranslateText("で「仲間」にします", true);
						int w1 = g.GetFont().StringWidth(moneyText);
						int w2 = g.GetFont().StringWidth(joinText);
						
						int nw = 18 + ext.util.Lib.GetNumWidth(costMedal)*8;
						
						int x = CRT_WIDTH/2 - (w1+2+nw+2+w2) /2;
						
						g.DrawString(moneyText, x, 176);
						x += w1+2;
						apdat_.resCom_.DrawSeb(g, x, 174, 44, 1);
						x += 18;
						
						apdat_.DrawNumImage(g, 30, costMedal, x, 177);
						
						x += ext.util.Lib.GetNumWidth(costMedal)*8 + 2;
						
						g.DrawString(joinText, x, 176);
						
					}else{
						g.DrawString2(LT("<0>Ｇで「仲間」にします", AppData.CommaSeparate(money)), CRT_WIDTH/2, 176, 2);
					}
				}else{
					g.DrawString2(LT("<0>Ｇで「<co=255,25,25>清算</co>」します", AppData.CommaSeparate(crew.GetPrizePrice())), CRT_WIDTH/2, 176, 2);
				}
				
				DrawJobExSkillBox(g, crew, 14, 198);
			}
		}
		//----------------バージョンチェック-----------------
		
		public static SubForm CreateCheckVersion(bririlin.unity.form.FormBase form){
			// nextForm_ is the form pushed after the check when no restart prompt is shown or when
			// the user picks the second button.
			SubForm result = new SubForm(TYPE_CHECK_VERSION);
			result.nextForm_ = form;
			return result;
		}
		
		void InitCheckVersion(){
		}
		
		bool ProCheckVersion(){
			
			// Step 0 starts the worker thread once. Step 1 polls until th_ is null, then treats
			// threadState_ 2 as success, and value1_ 0 then leads to the restart prompt.
			if(processStep_ == 0){
				th_ = new JThread(this);
				th_.Start();
				processStep_ = 1;
			}else if(processStep_ == 1){
				if(dialog_ != null){
					// This form is popped before the chosen form is pushed, whichever button was
					// picked.
					int msgID = dialog_.result_;
					dialog_ = null;
					Pop();
					// Button 0 is "quit app"; "later" goes on to the next form.
					if(msgID == 0){
						return Push(CreateAppliEnd());
					}
					return Push(nextForm_);
				}
				if(th_ == null){
					if(threadState_ == 2){
						if((int)value1_ == 0){
							dialog_ = MakeDialog(bririlin.unity.util.Language.TranslateText("最新版があります<br>アプリを再起動して下さい", true), bririlin.unity.util.Language.TranslateText("アプリ終了\tあとで", true), 1);
							return Push(dialog_);
						}else{
							Pop();
							return Push(nextForm_);
						}
					}else{
						Pop();
						// On failure, networkErr_ is shown when it has text. A null or empty
						// networkErr_ falls back to the generic failure message.
						if(networkErr_ != null && 0 < networkErr_.Length){
							return Push(MakeDialog(networkErr_));
						}else{
							return Push(MakeDialog(bririlin.unity.util.Language.TranslateText("通信に失敗しました", true)));
						}
					}
				}	
			}
			return true;
		}
		
		void DrawCheckVersion(Graphics g){
			
			DrawConnect(g, bririlin.unity.util.Language.TranslateText("通信中", true), frame_);
		}
		
		//*******************************
		//お宝イベント
		//*******************************
		
		
		public static SubForm CreateCameraMoveToEvent(int eventID, game.map.MapBase map, float x, float y){
			// Target coordinates are truncated to int, so 12.7 becomes 12.
			SubForm form = new SubForm(TYPE_CAMERA_MOVE_TO_EVENT);
			form.map_ = map;
			form.value1_ = eventID;
			form.endX_ = (int)x;
			form.endY_ = (int)y;
			return form;
		}
		
		void InitCameraMoveToEvent(){
			// orgScale_ keeps the zoom to be restored in step 3. If the target map is already the
			// current map, both fade steps are skipped and the camera starts at step 2.
			backAlpha_ = false;
			orgScale_ = apdat_.frmGame_.GetScale();
			if(apdat_.player_.GetCurrentMap() == map_){
				processStep_ = 2;
			}
		}
		
		bool ProCameraMoveToEvent() {
			formMan_.DrawAllForms();
			if(processStep_ == 0){
				//FadeOut()
				fadeFrame_++;
				// The map switch happens on the frame where fadeFrame_ exceeds 10. fadeFrame_ is
				// then reset to 0 so that the fade-in counts from zero.
				if(10 < fadeFrame_){
					apdat_.frmGame_.ChangeState(0);
					int[] index = apdat_.player_.MapIndexOf(map_);
					// Per the comments below, a first MapIndexOf entry of 0 means a map on the
					// ship, where a third entry of 0, 1 or 2 picks storey 1, 2 or 3. Every other
					// map uses storey 1.
					if(index[0] == 0){
						//船の上
						if(index[2] == 0){
							//一階
							apdat_.player_.SetShipStorey(1);
						}else if(index[2] == 1){
							//二階
							apdat_.player_.SetShipStorey(2);
						}else if(index[2] == 2){
							//三階
							apdat_.player_.SetShipStorey(3);
						}
					}else{
						apdat_.player_.SetShipStorey(1);
					}
					// The starting cursor is the first cell's centre for ShipInMap, or the centre
					// of the deck's first door chip for DeckMap, minus the wharf_ offset when
					// wharf_ is set.
					if(map_ is game.map.ShipInMap){
						int[] c = map_.GetCellCenter(0 , 0);
						selectX_ = c[0];
						selectY_ = c[1];
					}else if(map_ is game.map.DeckMap){
						game.map.DeckMap deck = apdat_.player_.currentShip_.GetShip().deck_;
						game.map.DeckChip door = (game.map.DeckChip)deck.doorChips_.ElementAt(0);
						int[] c = deck.GetCellCenter(door.GetAX(), door.GetAY());
						selectX_ = c[0];
						selectY_ = c[1];
						if(apdat_.player_.wharf_ != null){
							selectX_ -= apdat_.player_.wharf_.x_;
							selectY_ -= apdat_.player_.wharf_.y_;
						}
					}
					fadeFrame_ = 0;
					apdat_.frmGame_.SetCursor(selectX_, selectY_);
					processStep_ = 1;
				}
			}else if(processStep_ == 1){
				//FadeIn()
				fadeFrame_++;
				if(10 < fadeFrame_){
					processStep_ = 2;
				}
			}else if(processStep_ == 2){
				// The zoom eases from the current scale toward 100 over ten frames. selectX_ and
				// selectY_ are reread from the player cursor on every zoom frame, so the pan
				// starts where the zoom left the cursor.
				scaleFrame_++;
				if(scaleFrame_ <= 10){
					int scale = apdat_.frmGame_.GetScale();
					apdat_.frmGame_.SetScale(Graph.Easing(scale, 100, 10, scaleFrame_, 100));
					int[] cur = apdat_.player_.GetCursor();
					selectX_ = cur[0];
					selectY_ = cur[1];
					return true;
				}
				frame_++;
				// While frame_ is below 40, the cursor eases from the start toward endX_/endY_,
				// moving both the player cursor and the game form cursor. At 40 the event runs
				// only when CheckLength accepts value1_ for eventList_.
				if(frame_ < 40){
					int cursorX = Graph.Easing(selectX_, endX_, 40, frame_, 80);
					int cursorY = Graph.Easing(selectY_, endY_, 40, frame_, 80);
					apdat_.player_.SetCursor(cursorX, cursorY);
					apdat_.frmGame_.SetCursor(cursorX, cursorY);
				}else{
					if(ext.util.Lib.CheckLength(apdat_.eventList_, (int)value1_)){
						apdat_.eventList_[(int)value1_].ExeEvent();
					}
					scaleFrame_ = 0;
					processStep_ = 3;
				}
			}else if(processStep_ == 3){
				//サイズを戻す。
				scaleFrame_++;
				// Step 3 eases back to the scale saved in Init, then refreshes map info and the
				// offscreen before popping.
				if(scaleFrame_ <= 10){
					int scale = apdat_.frmGame_.GetScale();
					apdat_.frmGame_.SetScale(Graph.Easing(scale, orgScale_, 10, scaleFrame_, 100));
					return true;
				}
				apdat_.player_.UpdateMapInfo();
				apdat_.frmGame_.ResetOffscreen();
				return Pop();
			}
			return true;
		}
		
		
		
		void DrawCameraMoveToEvent(Graphics g){
			// A fade is drawn only in steps 0 and 1, with step 0 passing true for the fade-out.
			if(processStep_ == 0 || processStep_ == 1){
				FadeEffect(g, processStep_ == 0, fadeFrame_);
			}
		}
		
		//*******************************
		//スレッド系
		//*******************************
		
		void InitNetBattleRank(){
		}
		
		bool ProNetBattleRank(){
			// A ranking-battle answer is handled before the step logic. Answer 0 with battle data
			// pushes the challenge form and then pops this form; any other answer only clears
			// dialog_.
			if(dialog_ != null){
				int msgID = dialog_.result_;
				NetBattleData data = dialog_.netBattleData_;
				dialog_ = null;
				if(msgID == 0 && data != null){
					Push(CreateChallengeBattle(data));
					return Pop();
				}
			}
			
			if(processStep_ == 0){
				th_ = new JThread(this);
				th_.Start();
				processStep_ = 1;
			}else if(processStep_ == 1){
				if(th_ == null){
					// A null ary1_ counts as failure because ReloadNetRankData sets it to null
					// when the query throws. Any other state except 2 pops the form silently once
					// th_ is null.
					if(threadState_ == 3 || ary1_==null){
						Pop();
						return Push(MakeDialog(bririlin.unity.util.Language.TranslateText("通信に失敗しました", true)));
					}else if(threadState_ == 2){
						// A successful query that returned no rows closes the list and shows an
						// empty-data message instead.
						if(ary1_.Size() <= 0){
							Pop();
							return Push(MakeDialog(bririlin.unity.util.Language.TranslateText("没有数据", true)));
						}
						processStep_ = 2;
					}else{
						return Pop();
					}
				}
			}else if(processStep_ == 2){
				
				SlipScrollControl(ary1_.Size(), 4 ,40);
				if(canvas_.CheckKeyPulse(1048576)){
					// Challenges are refused during a quest, during a survey, or while the current
					// ship is in a pirate battle, checked in that order.
					if(apdat_.player_.searchCourse_ != null){
						return Push(MakeDialog(bririlin.unity.util.Language.TranslateText("クエスト中は<br>対戦できません", true)));
					}else if(apdat_.player_.surveyCourse_ != null){
						return Push(MakeDialog(bririlin.unity.util.Language.TranslateText("測量中は<br>対戦できません", true)));
					}else if(apdat_.player_.currentShip_ != null && apdat_.player_.currentShip_.IsPirateBattle()){
						return Push(MakeDialog(bririlin.unity.util.Language.TranslateText("対戦中は<br>対戦できません", true)));
					}
					
					object[] memberInfo = (object[])ary1_.ElementAt(select_);
					int[] id = (int[])memberInfo[1];
					
					system.BririlinService service = system.BririlinService.GetInstance();
					// The friend id is compared as a string, so id[0] is turned into text first.
					// Picking one's own entry only pushes a message.
					if(service.GetFriendId().Equals("" + id[0])){
						return Push(bririlin.unity.util.Language.TranslateText("自分には挑戦できません", true));
					}
					
					// The dialog is kept in dialog_ so that its answer is read at the top of a
					// later call.
					dialog_ = CreateRankingBattle("" + id[0]);
					return Push(dialog_);
				}else if(apdat_.IsPushSoftLabel(3)){
					return Pop();
				}
			}
			return true;
		}
		
		void DrawNetBattleRank(Graphics g){
			if(processStep_ == 0 || processStep_ == 1){
				DrawConnect(g, bririlin.unity.util.Language.TranslateText("通信中", true), loopCounter_);
			}else{
				DrawWindow(g, LIST_WINDOW_W, 181, 0 , WINDOW_OFFSET_Y - 16, bririlin.unity.util.Language.TranslateText("Net対戦ﾊﾞﾄﾙﾎﾟｲﾝﾄランキング", true), 0, 0, true, true, true);
				DrawWindowSubFrame(g, 4, 14, 216, 164);
				
				AddTouchSlipScroll (	g, 				// touchゾーンに関わる
				                                 2, 			// touchゾーンに関わる
				                                 16, 						// touchゾーンに関わる
				                                 219, 	// touchゾーンに関わる
				                                 160,
				                                 40,		// touchゾーンに関わる
				                                 ary1_.Size (), 		// touchゾーンに関わる
				                                 5);
				DrawSlipScroll (g, 					// drawに関わる
				                             223, 						// drawに関わる
				                             16, 						// drawに関わる
				                             162, 	// drawに関わる
				                             ary1_.Size (), 				// drawに関わる
				                             5);						// drawに関わる
				g.SetClip(2, 16, 219, 160);
				int selectedRow = 0;
				// Up to five rows from scrollValue_ are drawn, each 40 pixels high at
				// 16+i*40-camY_. For example, i 3 with camY_ 80 lands at y 56.
				for(int i=scrollValue_; i<scrollValue_+4+1 && i < ary1_.Size(); i++){
					object[] memberInfo = (object[])ary1_.ElementAt(i);
					DrawNetRankBox(g, i, memberInfo, 2, 16+i*40 -(int)camY_);
					AddTouchSlipClick (g, 
					                   2, 			// touchゾーンに関わる
					                   16+i*40 -(int)camY_, 						// touchゾーンに関わる
					                   219, 	// touchゾーンに関わる
					                   40,
					                   131072|i);		// touchゾーンに関わる
					if(select_ == i){
						selectedRow = i;
					}
				}
				
				// selectedRow stays 0 if select_ is outside the drawn rows, so the highlight frame then
				// sits at row 0's position.
				int sy = selectedRow*40+16-1-(int)camY_;
				g.SetColor(236,130,61);
				g.DrawRect(2,sy,218,42);
				g.DrawRect(4,sy+2,214,38);
				g.SetColor(255,211,117);
				g.DrawRect(3,sy+1,216,40);
				apdat_.resCom_.DrawSeb(g, 8, sy+24, 4);
				
				g.ClearClip();
				
				
				DrawMiniBox(g, 0, LIST_WINDOW_H, LIST_WINDOW_W);
				g.SetColor(AppData.COLOR_FONT_BLACK);
				int footerY = 185;
				g.DrawString(bririlin.unity.util.Language.TranslateText("自分", true), 4, footerY);
				// list1_ holds the player's own rank and BP only when the query returned a
				// readable self row. Otherwise the footer shows a placeholder rank.
				if(list1_ != null && list1_.Length == 2){
					g.DrawString(LT("BP <0>pt", AppData.CommaSeparate(list1_[1])), 52, footerY);
					g.DrawString(LT("<0>位", list1_[0]), CRT_WIDTH - 12 - 9, footerY, 4);
				}else{
					g.DrawString(LT("--位"), CRT_WIDTH - 12 - 9, footerY, 4);
				}
			}
		}
		
		void DrawNetRankBox(Graphics g, int rank, object[] memberInfo, int x, int y){
			string grade = (string)memberInfo[0];
			int[] id = (int[])memberInfo[1];
			// The passed rank is replaced by id[6], the dense place worked out in
			// ReloadNetRankData, so tied rows show the same place.
			rank = id[6];
			
			g.SetColor(174,205,232);
			g.FillRect(x+2,y,216,1);
			
			DrawCharBox(g, null, 0, x+3,y+1,0);
			int numSeb = 31;
			// Rank 0 (place 1) uses number set 53, ranks 1 to 4 (places 2 to 5) use 27, and the
			// rest use 31. The suffix sprite sits one pixel lower for the sets other than 31.
			if(rank == 0){
				numSeb = 53;
			}else if(rank <= 4){
				numSeb = 27;
			}
			// Japanese and Korean draw the number first with the suffix after it. Other languages
			// place the suffix left of x+17 by half the number width, at 8 pixels per GetNumWidth
			// unit.
			if(Jp() || bririlin.unity.util.Language.GetLanguageCode() == "ko"){
				apdat_.DrawNumImage(g, numSeb, rank+1, x+21+3-3, y+19+1, 0, 34);
				apdat_.resWindow_.DrawSeb(g, x+21+3+5+ext.util.Lib.GetNumWidth(rank), y+19+1-6+(numSeb==31?0:1), 101);
			}else{
				int place = rank+1;
				apdat_.DrawNumImage(g, numSeb, place, x+17+10, y+19+1, 0, 34);
				apdat_.resWindow_.DrawSeb(g, x+17-ext.util.Lib.GetNumWidth(place)*8/2, y+19+1-6+(numSeb==31?0:1), 101);
			}
			
			g.SetColor(AppData.COLOR_FONT_BLACK);
			g.DrawString(LF("10,,+1"), grade, x+50, y+5);
			// id[2] (v0) is shown under the rank label. id[3] and id[4] are wins and losses, each
			// summed from two values, and id[5] is BP.
			g.DrawString(LF("10,+4,+1"), LT("ランク:")+id[2], x+2+219-12, y+5, 4);
			
			g.DrawString(LF("10,,+1"),LT("BP <0>pt", AppData.CommaSeparate(id[5])), x+50, y+24);
			
			g.DrawString(LF("10,+4,+1"), LT("<0>勝 <1>敗", id[3]+"\t"+id[4]), x+2+219-12, y+24, 4);

		}
		
		/// <summary>
		/// Logs in when needed, sets threadState_ to 1, then asks the ranking service for rows
		/// sorted on v8 in descending order. gdr[0] holds the list rows and gdr[1] the caller's own
		/// row.
		/// </summary>
		void ReloadNetRankData(){
			system.BririlinService service = system.BririlinService.GetInstance();
			if(!service.IsLogin()){
				service.ConnectLogin(true, false);
			}
			threadState_ = 1;
			try{
				string fields ="friendid, number, v0, v1, v2, v3, v4, v8, t_user.name";
				string conditions = "pid="+Config.PID+", ban=0, is_alive=1, reg_friend=1" +", d0=1, pkgid=" + service.GetPackageId();
				
				GameDataRecord[][] gdr = service.ConnectGameDataRanking(service.GetFriendId(), fields, 
				                                                 conditions, 
				                                                 "v8", "100", true, "DESC");
				ary1_ = new java.util.Vector();
				int pageRank = 0, prevBP = -1;
				if(gdr[0] != null){
					for(int i=0; i<gdr[0].Length; i++){
						
						// id layout: 0 friend id, 1 number, 2 v0, 3 v1+v3, 4 v2+v4, 5 v8 as BP, 6
						// dense place within this result.
						int[] id = new int[7];
						
						string name = ext.util.Lib.ConvBlockWord(gdr[0][i].GetString("t_user.name"));
						id[0] = gdr[0][i].GetFriendId();
						id[1] = gdr[0][i].GetNumber();
						id[2] = gdr[0][i].GetValue("v0");
						id[3] = gdr[0][i].GetValue("v1") + gdr[0][i].GetValue("v3");
						id[4] = gdr[0][i].GetValue("v2") + gdr[0][i].GetValue("v4");
						id[5] = gdr[0][i].GetValue("v8");
						// Dense ranking with prevBP = -1 as the "no previous row" mark: BP 900,
						// 900, 800 give id[6] = 0, 0, 1.
						if(prevBP == -1){
							pageRank = 0;
							prevBP = id[5];
						}else if(prevBP != id[5]){
							pageRank++;
							prevBP = id[5];
						}
						id[6] = pageRank;
						
						ary1_.Add(new object[]{name,id});
					}
				}
				if(gdr[1] != null && gdr[1].Length > 0 && gdr[1][0] != null){
					try{
						// The player's own pair uses the server's _rank, while list rows use the
						// place computed here from row order. If reading the pair throws, list1_
						// becomes null and the footer falls back.
						list1_ = new int[]{gdr[1][0].GetValue("_rank"),gdr[1][0].GetValue("v8")};
					}catch(System.Exception ex){
						if(Config.DEBUG){
							bririlin.unity.util.Log.Info(ex);
						}
						list1_ = null;
					}
				}
			}catch(System.Exception ex){
				// On any failure ary1_ is set to null, which ProNetBattleRank treats as a failed
				// load, and the exception is thrown again to the caller.
				ary1_ = null;
				throw ex;
			}
		}
		//------------強制編集---------------
		private static SubForm CreateFreeEditForce(bool quest){
			// mode_ is 0 when quest is true and 1 otherwise.
			return new SubForm(TYPE_FREE_EDIT_FORCE){
				mode_ = quest?0:1
			};
		}
		
		void InitFreeEditForce(){
			// Images are released before a new ResourceManager loads record (1, 32), and then the
			// ForceEditData instance is initialised.
			ext.util.Lib.AllUnuseImage();
			resEvent_ = new ResourceManager(null,null,null,null,null,null,null);
			resEvent_.Load(RecordStore.ReadRecord(1, 32), 3);

			game.ForceEditData.GetInstance().Init();
		}
		
	}
}
