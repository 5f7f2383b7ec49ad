/*
 * Runs a developer-only test menu that edits game state directly, and it does nothing unless the
 * debug config flag is on. ProDebug is a state machine on processStep_. At step 0 it reads the
 * top-level rows from object_ and acts on the selected row's menu number. A row may apply a change
 * at once, show a result dialog through Push, or fill ary1_ or list1_ and move to a numbered
 * editor step. The editor steps work on that prepared list or on a game table with left, right and
 * submit keys. They share focus_, the value fields and ary1_ with step 0. The soft label 3 check
 * at the end returns an editor to step 0, or pops the form when already at step 0.
 */
using System;
using form;
using game;
using data;
using main;
using bririlin.common;
using bririlin.unity.secure;
using system.coin;
using Assets.MonkeyScript;

namespace form
{
public partial class SubForm : MyFormBase,java.lang.JRunnable
{
	/// <summary>
	/// Handles the debug menu's input for one call. It returns the result of Push or Pop when it
	/// opens a dialog or closes the form, and true otherwise.
	/// </summary>
	bool ProDebug() {
		// When the debug flag is off the form closes itself at once, before any game state is
		// touched.
		if(!bririlin.common.cfg.Config.DEBUG){
			return Pop();
		}
		// Only step 19 sets this, once its worker thread has finished. It makes the shared exit
		// check at the end act as if soft label 3 were pressed.
		bool pushSoftMenu = false;
		// Editor steps set their soft labels once here. Step 0 sets its labels per row below.
		if(processStep_ != 0){
			SetSoftLabel( 0, 3 );
		}

		if(processStep_ == 0){
			try{
				// Element 1 of each row is an int array, and its first entry is the menu number
				// tested below. The branches key on that number, not on the row's position.
				object[][] list = (object[][]) object_;
				// ScrollControl is given the row count before select_ is used as an index into the
				// same list.
				ScrollControl(list.Length,11);
				object[] menu = list[ select_ ];

				int menuNo = ((int[]) menu[1])[0];
				// Only the BGM row puts label 49 on slot 0. Its branch reads that
				// label to stop the music.
				if(menuNo==37){
					SetSoftLabel( 49, 3 );
				}else{
					SetSoftLabel( 0, 3 );
				}

				// Most rows follow one of two patterns. A held left or right (CheckKeyRepeat)
				// steps a value, while submit (CheckKeyPulse) applies a one-shot change and
				// usually shows a dialog.
				if(menuNo==0){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) )
					{
						// Each repeat moves money by 5,000,000 through AddMoney, with 2 as the
						// first argument.
						apdat_.player_.AddMoney(2,-5000000L);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) )
					{
						apdat_.player_.AddMoney(2,5000000L);
					}
				}
				else if(menuNo==1){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) )
					{
						apdat_.player_.AddResearchPoint(4, 0, -50);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) )
					{
						apdat_.player_.AddResearchPoint(4, 0, 50);
					}
				}
				else if(menuNo==2){
					// Unlike rows 0 and 1, left and right are exclusive here. Each step is also
					// reported through SendPlayerCoinData, with 2 as the last argument for a
					// decrease and 1 for an increase.
					if(canvas_.CheckKeyRepeat(MyConst.KEY_LEFT)){
	                    apdat_.player_.AddResearchPoint(4, 1, -5);
	                    MonkeyGameLog.SendPlayerCoinData(4+"",5+"",apdat_.GetMedal()+"","ProDebug",2+"");
	                }else if(canvas_.CheckKeyRepeat(MyConst.KEY_RIGHT)){
	                    apdat_.player_.AddResearchPoint(4, 1, 5);
	                    MonkeyGameLog.SendPlayerCoinData(4+"",5+"",apdat_.GetMedal()+"","ProDebug",1+"");
	                }
				}
				else if(menuNo==3){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Adds 99 to every item entry. Rows 4, 6 and 7 repeat this shape, adding 5
						// to equipment, map chips and wharf chips.
						for(int n=0;n<apdat_.itemList_.Length;n++){
							apdat_.itemList_[n].Add(99);
						}
						return Push( MakeDialog( "アイテムを全て+99しました" ) );
					}
				}
				else if(menuNo==4){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.equipList_.Length;n++){
							apdat_.equipList_[n].Add(5);
						}
						return Push( MakeDialog( "装備品を全て\n+5しました" ) );
					}
				}
				else if(menuNo==5){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) )
					{
						// The change is logged after it is applied, so the logged total already
						// includes the step. A logging exception is swallowed so it cannot stop
						// the menu.
						apdat_.player_.worldPow_.Add(-1000);
                        try {
                            MonkeyGameLog.SendGameSHILIData("ProDebug",-1000,apdat_.player_.worldPow_.Get());
                        } catch (Exception) {
                        }
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) )
					{
						apdat_.player_.worldPow_.Add(1000);
                        try {
                            MonkeyGameLog.SendGameSHILIData("ProDebug",1000,apdat_.player_.worldPow_.Get());
                        } catch (Exception) {
                        }
					}
				}
				else if(menuNo==6){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.shipInChipModel_.Length;n++){
							apdat_.shipInChipModel_[n].Add(5);
						}
						return Push( MakeDialog( "マップチップを全て\n+5しました" ) );
					}
				}
				else if(menuNo==7){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.wharfBlockList_.Length;n++){
							apdat_.wharfBlockList_[n].Add(5);
						}
						return Push( MakeDialog( "桟橋チップを全て\n+5しました" ) );
					}
				}
				else if(menuNo==8){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						// Wraps within 0 to 20. At 20 a right press gives (20+1+21)%21 = 0, and at
						// 0 a left press gives (0-1+21)%21 = 20.
						apdat_.player_.shipAddSpeed_.Set(( apdat_.player_.shipAddSpeed_.Get() + 1 + 21 ) % 21);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						apdat_.player_.shipAddSpeed_.Set(( apdat_.player_.shipAddSpeed_.Get() - 1 + 21 ) % 21);
					}
				}
				else if(menuNo==9){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Walks humans_[0] as the crew list. Every knowledge slot gets level 20
						// and its experience cleared.
						for(int n=0;n<apdat_.humans_[0].Size();n++){
							Human human = (Human)apdat_.humans_[0].ElementAt(n);
							for(int i=0;i<human.crew_.knowExp_.Length;i++){
								human.crew_.knowExp_[i]=(XInt)0;
								human.crew_.knowLv_[i]=(XInt)20;
							}
						}
						return Push( MakeDialog( "全員の知識が最大になりました" ) );
					}
				}
				else if(menuNo==10){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						apdat_.player_.AddStaminaExAdd(1);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						apdat_.player_.AddStaminaExAdd(-1);
					}
				}
				else if(menuNo==11){
					if (canvas_.CheckKeyRepeat(MyConst.KEY_LEFT)
					    || canvas_.CheckKeyRepeat(MyConst.KEY_RIGHT) ) {
						// Either direction flips DEBUG_STAMINA_MODE between 0 and 1.
						DEBUG_STAMINA_MODE = (DEBUG_STAMINA_MODE+1)%2;
					}
				}
				else if(menuNo==12){
					int staminaRank = apdat_.player_.GetStaminaRank();
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						staminaRank--;
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						staminaRank++;
					}
					// The rank is clamped to 1 through 200 and written back only when it differs.
					// Staying on this row without pressing anything does not call SetStaminaRank.
					if(staminaRank<1){ staminaRank=1; }
					if(200<staminaRank){ staminaRank=200; }
					if(apdat_.player_.GetStaminaRank()!=staminaRank){
						apdat_.player_.SetStaminaRank(staminaRank);
					}
				}
				else if(menuNo==13){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						var gameForm=apdat_.frmGame_;
						// CheckShipExtension(true) decides whether an extension is possible, and
						// AddShipInMap runs only when it passes.
						if(gameForm.CheckShipExtension(true)){
							AddShipInMap();
							return Push( MakeDialog( "増築しました" ) );
						}else{
							return Push( MakeDialog( "今はできません" ) );
						}
					}
				}
				else if(menuNo==14){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						apdat_.player_.AddBririlinPoint(-100);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						apdat_.player_.AddBririlinPoint(100);
					}
				}
				else if(menuNo==15){
				}
				else if(menuNo==16){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						var player = apdat_.player_;
						// Uses up the full maximum, then logs the maximum and the remaining
						// stamina, both read after the call.
						player.UseStamina(player.GetStaminaMax());
						Assets.MonkeyScript.MonkeyGameLog.SendPlayerMoney("debug",player.GetStaminaMax()+"",player.GetStamina()+"","5","0","1");
						return Push( MakeDialog( "スタミナを0にしました" ) );
					}
				}
				else if(menuNo==17){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						// value1_ is also the level field of step 5, so the number chosen here
						// carries into that editor and back.
						value1_=(XInt)((int)value1_-1);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value1_=(XInt)((int)value1_+1);
					}
					// The advance is at least one unit. It is applied as value1_ × 60.
					if((int)value1_<1){
						value1_=(XInt)1;
					}
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// The dialog is pushed before the time moves and its result is not
						// returned, so the rest of this block still runs in the same call.
						Push( MakeDialog( value1_+"分進めました" ) );
						// For example, value1_ = 3 passes 180 to UpdateRealTimeData and takes 180
						// off highSpeedTime_, which is then floored at 0.
						apdat_.player_.UpdateRealTimeData(((int)value1_) * 60, true);
						apdat_.player_.highSpeedTime_.Set(apdat_.player_.highSpeedTime_.Get()-((int)value1_)*60);
						
						if (apdat_.player_.highSpeedTime_.Get() < 0)
						{
							apdat_.player_.highSpeedTime_.Set(0);
						}
						
					}
				}


				else if(menuNo==18){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						// Cycles 0 to 4. Adding 5 before subtracting keeps the left step
						// non-negative, so 0 goes to 4.
						value2_=(XInt)(((int)value2_+5-1)%5);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value2_=(XInt)(((int)value2_+1)%5);
					}
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Without a current ship no egg is made. Otherwise the dialog shows
						// value2_ + 1 and whether the warehouse accepted the egg.
						if(apdat_.player_.currentShip_==null){
							return Push( MakeDialog( "船がありません" ) );
						}
						if(apdat_.player_.AddWarehouseEgg( Egg.CreateEgg((int)value2_) )){
							return Push( MakeDialog( ((int)value2_+1)+"のたまごを倉庫に追加" ) );
						}else{
							return Push( MakeDialog( "倉庫に空きがありません" ) );
						}
					}
				}
				else if(menuNo==19){
					int maxJob = apdat_.jobList_.Length;
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						// Uses the same wrap over the job table. With 10 jobs, 0 goes left to 9
						// and 9 goes right to 0.
						value3_=(XInt)(((int)value3_+maxJob-1)%maxJob);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value3_=(XInt)(((int)value3_+1)%maxJob);
					}
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// The dialog is pushed first and its result is ignored. Then every
						// Character crew member is reset to level 1 with zero experience, and gets
						// the chosen job as both current and birth job. Crew of other types are
						// left unchanged.
						Push( MakeDialog( "全員の職業を<br>"+apdat_.jobList_[(int)value3_].name_ ) );
						for(int n=0;n<apdat_.humans_[0].Size();n++){
							Human human = (Human)apdat_.humans_[0].ElementAt(n);
							if( human.crew_ is Character ){
								Character ch=(Character)human.crew_;
								ch.lv_=(XInt)1;
								ch.exp_=(XInt)0;
								ch.jobID_=(int)value3_;
								ch.birthJobID_=(int)value3_;
							}
						}
					}
				}
				else if(menuNo==20){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.cityList_.Length;n++){
							City ct=apdat_.cityList_[n];
							// Sets every city's merchantTime_ to 0, with no dialog.
							ct.merchantTime_.Set(0);
						}
					}
				}
				else if(menuNo==21){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.player_.paramAdd_.Length;n++){
							// Adds 9999 to every entry of the player's paramAdd_ table. The dialog
							// does not stop the method from going on to return true.
							apdat_.player_.paramAdd_[n].Add(9999);
						}
						Push( MakeDialog( "全員の全パラメータに+9999" ) );
					}
				}
				else if(menuNo==23){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Step 1 edits the wharf blocks gathered here: only type 1 blocks whose
						// destruct_ is not 1.
						processStep_=1;
						
						ary1_=new java.util.Vector();
						for(int n=0;n<apdat_.wharfBlockList_.Length;n++){
							WharfBlock block=apdat_.wharfBlockList_[n];
							if(block.type_!=1 || block.destruct_==1){ continue; }
							ary1_.Add(block);
						}
					}
				}
				else if(menuNo==24){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Step 2 edits only map chip models whose visitNone_ is non-zero.
						processStep_=2;
						
						ary1_=new java.util.Vector();
						for(int n=0;n<apdat_.shipInChipModel_.Length;n++){
							ShipInChipModel model=apdat_.shipInChipModel_[n];
							if( model.visitNone_==0) { continue; }
							ary1_.Add(model);
						}
					}
				}
				else if(menuNo==25 || menuNo==26){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Row 25 opens the item count editor (step 3) and row 26 the equipment one
						// (step 4). Both steps share one branch below.
						processStep_ = menuNo==25 ? 3 : 4;
					}
				}else if(menuNo==27){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						processStep_=5;
					}
				}else if(menuNo==28){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// value4_ is the zero-based level chosen in step 6. It is reset here so
						// each visit starts at the first level.
						value4_=(XInt)0;
						processStep_=6;
					}
				}
				else if(menuNo==29){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.jobList_.Length;n++){
							Job job=apdat_.jobList_[n];
							job.find_=0;
						}
						return Push( MakeDialog( "職業を全て発見しました" ) );
					}
				}
				else if(menuNo==30){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						apdat_.player_.smithCountExp_.Add(-1);
						if(apdat_.player_.smithCountExp_.Get()<0){
							apdat_.player_.smithCountExp_.Set(0);
						}
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						apdat_.player_.smithCountExp_.Add(1);
					}
				} else if(menuNo==31){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Sets the daily count to 7 rather than adding to it.
						apdat_.player_.sugorokuSetNum_.Set(7);
						return Push( MakeDialog( "スゴロク一日の回数復活" ) );
					}
				}
				else if(menuNo==32){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Clearing dice_ drops the whole stored board object rather than one field
						// of it.
						apdat_.player_.dice_=null;
						return Push( MakeDialog( "スゴロクデータを消去しました" ) );
					}
				}
				else if(menuNo==33){
					// Both mode rows wrap by the length of DEBUG_SUBSCRIPTION_LIST. With a length
					// of 3, mode 0 goes left to (0-1+3)%3 = 2.
					int lmax = cfg.MyConfig.DEBUG_SUBSCRIPTION_LIST.Length;
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						cfg.MyConfig.DEBUG_SUBSCRIPTION_MODE=(cfg.MyConfig.DEBUG_SUBSCRIPTION_MODE-1+lmax)%lmax;
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						cfg.MyConfig.DEBUG_SUBSCRIPTION_MODE=(cfg.MyConfig.DEBUG_SUBSCRIPTION_MODE+1+lmax)%lmax;
					}
				}
				else if(menuNo==34){
					int lmax = cfg.MyConfig.DEBUG_SUBSCRIPTION_LIST.Length;
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						cfg.MyConfig.DEBUG_AD_OFF_MODE=(cfg.MyConfig.DEBUG_AD_OFF_MODE-1+lmax)%lmax;
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						cfg.MyConfig.DEBUG_AD_OFF_MODE=(cfg.MyConfig.DEBUG_AD_OFF_MODE+1+lmax)%lmax;
					}
				}
				else if(menuNo==35){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Sets the reserve to exactly 1, so repeated presses do not stack.
						apdat_.player_.shipExtensionReserveNum_.Set(1);
						return Push( MakeDialog( "船増築予定+"+1 ) );
					}
				}

				else if(menuNo==36){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						java.util.Vector<Campaign> list1 = apdat_.player_.GetActiveCampaign();
						// The campaign editor opens only when at least one campaign is active.
						// Step 7 rechecks the list on each call.
						if(0<list1.Size()){
							processStep_ = 7;
						}else{
							return Push( MakeDialog( "開催中のキャンペーンはありません" ) );
						}
					}
				}
				else if(menuNo==37){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						// value5_ indexes AppData.BGM with wrap, and submit plays that entry.
						value5_=(XInt)(((int)value5_+main.AppData.BGM.Length-1)%main.AppData.BGM.Length);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value5_=(XInt)(((int)value5_+1)%main.AppData.BGM.Length);
					}
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						apdat_.PlayBgm(main.AppData.BGM[(int)value5_]);
					}else if(apdat_.IsPushSoftLabel(49)){
						apdat_.PlayBgm(-1);
					}
				}
				else if(menuNo==38){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						value6_=(XInt)(((int)value6_+main.AppData.SE.Length-1)%main.AppData.SE.Length);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value6_=(XInt)(((int)value6_+1)%main.AppData.SE.Length);
					}
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Sound effects also go through PlayBgm, passing the SE table entry.
						apdat_.PlayBgm(main.AppData.SE[(int)value6_]);
					}
				}
				else if(menuNo==39){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Returns at once, so the exit check at the end is skipped for this call.
						// The finally block still resets focus_ and scrollValue_, because
						// processStep_ is now non-zero.
						processStep_ = 8;
						return true;
					}
				}
				else if(menuNo==40){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// Five rows for step 9: color, job, job-master bonus count, sex, and a
						// submit row. All start at 0.
						list1_ = new int[5];
						processStep_ = 9;
						return true;
					}
				}
				else if(menuNo==41){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.shipList_.Length;n++){
							// Sets destroy_ to 1 on every ship in shipList_.
							apdat_.shipList_[n].destroy_=1;
						}
						return Push( MakeDialog( "海賊船が復活しました" ) );
					}
				}
				else if(menuNo==42){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						apdat_.player_.netManager_.netBattleRank_--;
						// The rank never drops below 1 from this row, and there is no upper clamp.
						if(apdat_.player_.netManager_.netBattleRank_<1){ apdat_.player_.netManager_.netBattleRank_=1; }
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						apdat_.player_.netManager_.netBattleRank_++;
					}
				}
				else if(menuNo==43){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						ary1_=new java.util.Vector();
						for(int n=0;n<apdat_.eventList_.Length;n++){
							FixEvent fixEvent=apdat_.eventList_[n];
							// Only events already run at least once are listed. Each one is
							// scanned for its first move code of 3 or 14, and that code and its
							// argument decide whether the event is kept.
							if(fixEvent==null || (int)(fixEvent.exeNum_)<=0){ continue; }
							int jumpType=-1;
							int jumpValue=-1;
							for(int s=0;s<fixEvent.moveScript_.Length;s++){
								int moveCode=fixEvent.moveScript_[s][0];
								if(moveCode==3 || moveCode==14){
									jumpType=moveCode;
									jumpValue=fixEvent.moveScript_[s][1];
									break;
								}
							}
							if(jumpType!=-1){
								City city=null;
								// Code 3 needs a city whose hide area matches the argument and an
								// open hidden wharf at that index. Code 14 needs the land area at
								// that index to be shown. Events with neither code are dropped.
								if(jumpType==3){
									for(int c=0;c<apdat_.cityList_.Length;c++){
										if(apdat_.cityList_[c].CheckHideArea(jumpValue)){
											city=apdat_.cityList_[c];
											break;
										}
									}
									if(city==null){ continue; }
									if(apdat_.wharfHideList_[jumpValue].open_==0){ continue; }

								}else if(jumpType==14){
									if(apdat_.landAreaList_[jumpValue].show_==0){ continue; }
								}
								// Each entry is {event, {code, argument}, city}, and city stays
								// null for code 14. Step 10 reads only the event.
								ary1_.Add(new object[]{fixEvent,new int[]{jumpType,jumpValue},city});
							}

						}
					  // With nothing to edit, a dialog is shown and the step stays 0.
					  if(ary1_.Size()<=0){
					      return Push(MakeDialog("編集可能なイベントはありません"));
					  }
					  processStep_=10;
					}
				}
				else if(menuNo==44){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
					  ary1_=new java.util.Vector();
					  for(int n=0;n<apdat_.prizeList_.Length;n++){
					    Prize prize=apdat_.prizeList_[n];
					    // Keeps prizes not yet taken whose type is 5 and whose treasure, indexed
					    // by prize_[1], has already been obtained. Each entry is {prize, treasure}
					    // for step 11.
					    if(prize.isGet_!=0){ continue; }
						int type=prize.prize_[0];
					    if(type!=5){ continue; }
					    Treasure treasure=apdat_.treasureList_[prize.prize_[1]];
					    if(treasure.isGet_==0){ continue; }
					    ary1_.Add(new object[]{prize,treasure});
					  }
					  if(ary1_.Size()<=0){
					      return Push(MakeDialog("取得済み褒美はありません"));
					  }
					  processStep_=11;
					}
				}
				else if(menuNo==45){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
					  ary1_=new java.util.Vector();
					  // Lists every non-null event for step 12, whatever its run count.
					  for(int n=0;n<apdat_.eventList_.Length;n++){
					    FixEvent event1=apdat_.eventList_[n];
					    if(event1==null){ continue; }
					    ary1_.Add(event1);
					  }
					  if(ary1_.Size()<=0){
					      return Push(MakeDialog("未解放の褒美はありません"));
					  }
					  processStep_=12;
					}
				}
				else if(menuNo==46){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						processStep_=13;
					}
				}
				else if(menuNo==47){
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						// value7_ cycles 0 to 2 and is applied on every call while this row is
						// selected, not only on a key press. At 0 both flags 2 and 13 are off, at
						// 1 only flag 2 is on, and at 2 only flag 13 is on.
						value7_=(XInt)(((int)value7_+3-1)%3);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value7_=(XInt)(((int)value7_+1)%3);
					}
					if((int)value7_==0){
						apdat_.player_.EventFlagOff(2);
						apdat_.player_.EventFlagOff(13);
					}else if((int)value7_==1){
						apdat_.player_.EventFlagOn(2);
						apdat_.player_.EventFlagOff(13);
					}else if((int)value7_==2){
						apdat_.player_.EventFlagOff(2);
						apdat_.player_.EventFlagOn(13);
					}

				}

				else if(menuNo==48){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						processStep_=14;
					}
				}

				else if(menuNo==49){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						processStep_=15;
					}
				}

				else if(menuNo==50){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.courseDataList_.Length;n++){
							// Zeroes the clear count on every course entry, and nothing else is
							// changed.
							apdat_.courseDataList_[n].clearNum_=(XInt)0;
						}
						return Push( MakeDialog( "全てのｸｴｽﾄのｸﾘｱ数を0にしました" ) );
					}
				}
				else if(menuNo==51){
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						for(int n=0;n<apdat_.searchEventList_.Length;n++){
							apdat_.searchEventList_[n].exeNum_=(XInt)0;
						}
						return Push( MakeDialog( "ｸｴｽﾄｲﾍﾞﾝﾄを初期化しました" ) );
					}
				}
				else if(menuNo==52){
					int maxNum=apdat_.talkList_.Length;
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						value8_=(XInt)(((int)value8_+maxNum-1)%maxNum);
				    }
					if( canvas_.CheckKeyRepeat(MyConst.KEY_RIGHT) ) {
						value8_=(XInt)(((int)value8_+1)%maxNum);
					}
					// Keys 1 and 2 jump by 100 and 50 without the modulo. A later left or right
					// press folds the value back into range: with 100 talks, 150 goes right to 51
					// or left to 49.
					if( canvas_.CheckKeyRepeat(1) ) {
						value8_=(XInt)((int)value8_+100);
					}
					if( canvas_.CheckKeyRepeat(2) ) {
						value8_=(XInt)((int)value8_+50);
					}
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						if((int)value8_==234){
							return Push(MakeTalkForm((int)value8_,-97,76,"","Debug Mode"));
						}
						return Push(MakeTalkForm((int)value8_,0,0,"","Debug Mode"));
				    }
				}
				else if(menuNo==53){
					int nowType=apdat_.sysSave_.ints[11];
					bool keyLt=canvas_.CheckKeyRepeat( MyConst.KEY_LEFT );
					bool keyRt=canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT );
					if(keyLt||keyRt){
						// A stored negative orientation counts as 0 before stepping. Values cycle
						// 0 to 3: right from 3 gives (3+1+4)%4 = 0, and left from 0 gives
						// (0-1+4)%4 = 3. The new value is saved before SetOrientation applies it.
						if(nowType<0){ nowType=0; }
						int add =keyLt==false ?1:-1;
						nowType=(nowType+add+4)%4;
						apdat_.sysSave_.ints[11]=nowType;
						app_.SetOrientation(nowType);
				 	}

				 }
				 else if(menuNo==54){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						 apdat_.save_.ints[17]+=720000;
						 return Push( MakeDialog( "+"+200+"時間しました" ) );
					 }
				 }
				 else if(menuNo==55){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						 // Builds the same non-null event list as row 45, but step 16 runs the
						 // chosen event instead of editing it.
						 ary1_=new java.util.Vector();
						   for(int n=0;n<apdat_.eventList_.Length;n++){
						     FixEvent event1=apdat_.eventList_[n];
						     if(event1==null){ continue; }
						     ary1_.Add(event1);
						   }
						   processStep_=16;

					 }
				 }
				 else if(menuNo==56){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						apdat_.sysSave_.lngs[5]=0L;
						return Push( MakeDialog( "待ち時間を消去" ) );
					 }
				 }
				 else if(menuNo==57){
				 }
				 else if(menuNo==58){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// With an empty campaign log the press does nothing.
						if(0<apdat_.campaignLog_.Count){
							return Push( new SubForm(TYPE_DEBUG_CAMPAIGN_LOG) );
						}
					 }
				 }
				 else if(menuNo==59){
					 // Rows 59, 61 and 62 cycle an index over fukidashiList_, charList_ and
					 // prizeList_, using the same wrap as the other selectors.
					 int lenH=apdat_.fukidashiList_.Length;
					 if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						 value9_=(XInt)(((int)value9_+lenH-1)%lenH);
					 }
					 if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						 value9_=(XInt)(((int)value9_+1)%lenH);
					 }
				 }
				 else if(menuNo==60){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						 processStep_ =17;
					 }
				 }
				 else if(menuNo==61){
					 int lenC=apdat_.charList_.Length;
					 if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						 value10_=(XInt)(((int)value10_+lenC-1)%lenC);
					 }
					 if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						 value10_=(XInt)(((int)value10_+1)%lenC);
					 }
				 }
				 else if(menuNo==62){
					 int lenP=apdat_.prizeList_.Length;
					 if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						 value11_=(XInt)(((int)value11_+lenP-1)%lenP);
					 }
					 if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						 value11_=(XInt)(((int)value11_+1)%lenP);
					 }
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						 processStep_ =18;
					 }
					 if ( canvas_.CheckKeyPulse( 1 ) ) {
						 // Keys 1 and 2 change this form's type_ while processStep_ stays 0.
						 type_ =TYPE_CHEER_CMD_CHANGE;
					 }
					 if ( canvas_.CheckKeyPulse( 2 ) ) {
						 type_ =TYPE_SOFUKO_SHOP;
					 }
				 }
				 else if(menuNo==63){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						 system.BririlinService service = system.BririlinService.GetInstance();
						 // Resets the cheat counter kept by BririlinService. The dialog tells the
						 // tester the database flag must be cleared separately.
						 service.ResetCheatCount();
						 return Push( MakeDialog( "チートカウントを\nリセットしました\nDBのBANフラグを下げてください" ) );
					 }
				 }
				 else if(menuNo==64){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						 // The ratio is truncated to int before the compare. Equal to
						 // 100 switches to the half ratio, and any other value
						 // switches to 100.
						 int ratio=(int)app_.GetResolutionScaleRatio();
						 if(ratio==100){
							 app_.SetResolutionScaleRatio(app_.GetHalfResolutionScaleRatio());
						 }else{
							 app_.SetResolutionScaleRatio(100f);
						 }
					 }
				 }
				 else if(menuNo==65){
					 if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						 // Step 19 is set before the thread starts, so the next call finds th_ set
						 // and waits. The thread runs this form's runnable entry point.
						 processStep_ = 19;
						 th_ = new java.lang.JThread(this);
						 th_.Start();
					 }
				 }
		}finally{
			// Runs on every exit from step 0, including the returns above. An editor that was just
			// opened therefore starts with focus_ and scroll at the top.
			if(processStep_ != 0){
				focus_ = 0;
				scrollValue_ = 0;
			}
		}

		}else if(processStep_ == 1){

				  // ScrollControl returns the moved focus within the list size. Steps 1 and 2 then
				  // apply left or right as a -1 or +1 count change on the focused entry.
				  focus_=ScrollControl(ary1_.Size(),11,focus_);
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						WharfBlock block1=(WharfBlock)(ary1_.ElementAt(focus_));
						
						block1.Add(-1);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						WharfBlock block1=(WharfBlock)(ary1_.ElementAt(focus_));
						block1.Add(1);
					}
		}else if(processStep_ == 2){
				  focus_=ScrollControl(ary1_.Size(),11,focus_);
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						ShipInChipModel block1=(ShipInChipModel)(ary1_.ElementAt(focus_));
						block1.Add(-1);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						ShipInChipModel block1=(ShipInChipModel)(ary1_.ElementAt(focus_));
						block1.Add(1);
					}

		}else if(processStep_==3 || processStep_==4){
			// Steps 3 and 4 share one editor over the item or equipment table.
			BaseDataExt[] list1;
			if(processStep_==3){ list1=apdat_.itemList_; }
			else { list1=apdat_.equipList_; }
			focus_=ScrollControl(list1.Length,11,focus_);
			
			BaseDataExt baseExt=list1[focus_];
			// Counts wrap. With a maximum of 99, left from 1 drops to 0 and then has 99 added,
			// landing on 99. Right at 99 subtracts 99 and lands on 0. So left never rests on 0,
			// while right passes through it.
			if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
				baseExt.Add(-1);
				if(baseExt.GetNum()<=0){
					baseExt.Add(list1[focus_].GetMaxNum());
				}
			}
			if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
				if(baseExt.GetMaxNum()<=baseExt.GetNum()){
					baseExt.Add(-baseExt.GetMaxNum());
				}else{ baseExt.Add(1); }
			}
		}else if(processStep_==5){

				  // value1_ is the level given to the new monster here, clamped to 1 through 999.
				  focus_=ScrollControl(apdat_.enemyModelList_.Length,8,focus_);
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						value1_--;
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value1_++;
					}
					if((int)value1_<1){ value1_=(XInt)1; }
					if(999<(int)value1_){ value1_=(XInt)999; }
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						java.util.Vector<object[]> list1=apdat_.player_.farmMonsters_;
						// This takes the lowest farm slot index that no monster's info[1] uses.
						// If every slot up to GetFarmMax() is taken, freeSlot stays 0.
						int freeSlot=0;
						for(int f=0;f<apdat_.player_.GetFarmMax();f++){ 
							bool slotFree=true;
							for(int n=0;n<list1.Size();n++){
								object[] entry=list1.ElementAt(n);
								int[] info=(int[])entry[0];
								if(info[1]!=f){ continue; }
								slotFree=false;
								break;
							}
							if(slotFree){
								freeSlot=f;
								break;
							}
						}
						
						// Marks the model as found and builds a Monster at level value1_ with 4 as
						// its third argument. It is added to the farm at freeSlot, and the farm
						// totals are logged after the add.
						apdat_.enemyModelList_[focus_].newFind_=1;
						Monster monster=new Monster(apdat_.enemyModelList_[focus_],(int)value1_,4);
						apdat_.player_.AddFarmMonster(monster,freeSlot);
						Assets.MonkeyScript.MonkeyGameLog.SendPlayerPetData(monster.type_+"",monster.modelID_+"","1","debug",apdat_.player_.GetFarmMonsterNum(monster.modelID_),apdat_.player_.GetFarmMonsterTypeLev(monster.modelID_),apdat_.player_.GetBattleMonsterNum(),apdat_.player_.GetFarmMonsterAllNum(),apdat_.player_.GetFarmMonsterLev(),apdat_.player_.farmMonsters_.Size());
						return Push( MakeDialog( "たまご屋に"+apdat_.enemyModelList_[focus_].name_+"を追加" ) );
					}
		}else if(processStep_==6){
				  focus_=ScrollControl(apdat_.itemElementList_.Length,11,focus_);
					// The level range comes from the first element's items_ length and is used for
					// every row. The dialog shows value4_ + 1, with a space before it only when
					// Jp() is false.
					int maxNum=apdat_.itemElementList_[0].items_.Length;
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						value4_=(XInt)(((int)value4_+maxNum-1)%maxNum);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						value4_=(XInt)(((int)value4_+1)%maxNum);
					}
					if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
						// AddAnalyzeItem's result decides between the success dialog and the
						// full-warehouse dialog.
						if(apdat_.player_.AddAnalyzeItem(focus_,(int)value4_,1)){
							return Push( MakeDialog( apdat_.itemElementList_[focus_].name_+MyFormBase.LT("Lv")+((MyFormBase.Jp())?"":" ")+((int)(value4_)+1) ) );
						}else{
							return Push( MakeDialog( "倉庫が満杯です" ) );
						}
					}
		}else if(processStep_==7){
			java.util.Vector<Campaign> list1 = apdat_.player_.GetActiveCampaign();
			// If no campaign is active any more, the form is popped rather than returning to step
			// 0.
			if(list1.Size()<=0){
				return Pop();
			}
			focus_=ScrollControl(list1.Size(),11,focus_);
			Campaign campaign = list1.ElementAt(focus_);
			if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
				// Left and right are exclusive, and each moves the focused campaign's count by 5.
				campaign.AddNum(-5);
			}
			else if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
				campaign.AddNum(5);
			}
		}else if(processStep_==8){
				  // Step 8 steps each sugoroku item count by 1, with no clamp in this method.
				  focus_=ScrollControl(apdat_.sugorokuItem_.Length,11,focus_);
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						apdat_.sugorokuItem_[focus_].Add(-1);
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						apdat_.sugorokuItem_[focus_].Add(1);
					}
		}else if(processStep_==9){

			int rowCount=list1_.Length;
			
			// Up and down wrap over the five rows of list1_. Left and right edit only the focused
			// row, and row 4 reacts only to submit.
			if(canvas_.CheckKeyRepeat( MyConst.KEY_UP )){
				focus_=(focus_+rowCount-1)%rowCount;
			}
			if(canvas_.CheckKeyRepeat( MyConst.KEY_DOWN )){
				focus_=(focus_+1)%rowCount;
			}
			// Row 0 cycles 0 to 4 and becomes racialLv_. Row 1 cycles over the job table. Row 2 is
			// a bonus count with no upper bound that never goes below 0. Row 3 toggles 0 and 1 for
			// sex.
			if(focus_==0){
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
					list1_[focus_]=(list1_[focus_]+5-1)%5;
				}
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
					list1_[focus_]=(list1_[focus_]+1)%5;
				}
			}
			else if(focus_==1){
				int maxNum=apdat_.jobList_.Length;
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
					list1_[focus_]=(list1_[focus_]+maxNum-1)%maxNum;
				}
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
					list1_[focus_]=(list1_[focus_]+1)%maxNum;
				}
			}
			else if(focus_==2){
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
					list1_[focus_]-=1;
					if(list1_[focus_]<0){
						list1_[focus_]=0;
					}
				}
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
					list1_[focus_]+=1;
				}
			}
			else if(focus_==3){
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
					list1_[focus_]=(list1_[focus_]+2-1)%2;
				}
				if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
					list1_[focus_]=(list1_[focus_]+1)%2;
				}
			}


			if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) && focus_==4) {
				// IsCrewAddCheck gates the add. When it fails, the other dialog is shown and no
				// character is made.
				if(apdat_.player_.IsCrewAddCheck()){
					int colorID=list1_[0];
					int job=list1_[1];
					int bonus=list1_[2];
					int sex=list1_[3];
					Job bonusJob = apdat_.jobList_[job];
					// The character is built from charList_[0] with the chosen job and sex. It
					// starts at level 1, with the chosen color as racialLv_, before joining the
					// wharf crew.
					CharModel model=apdat_.charList_[0].CreateChar(job,-1,-1,-1,-1,sex);
					Character character=new Character(model,1);
					character.racialLv_=(XInt)colorID;
					apdat_.player_.AddWharfCrew(character);
					Assets.MonkeyScript.MonkeyGameLog.SendPlayerCharacterData(character.jobID_,character.modelID_,Assets.MonkeyScript.MonkeyGameLog.CharacterDoType.get,Assets.MonkeyScript.MonkeyGameLog.CharacterGetType.debug,"DEBUG_PRO_ADD_CHAR",apdat_.humans_[0].Size(),apdat_.GetHumanSizeByZhiye(character.jobID_));

					// Applies bonus job-master bonuses, cycling through the jobs by index. With 10
					// jobs and bonus 12, it uses jobs 0 to 9 and then 0 and 1. Whenever every job
					// is mastered, the master list is emptied so later iterations keep adding.
					for(int n=0;n<bonus;n++){
						bonusJob=apdat_.jobList_[n%apdat_.jobList_.Length];
						character.AddJobMasterBonus(bonusJob);
						if(character.IsAllMasterJob()){
							character.masterJob_.RemoveAllElements();
						}
					}
					return Push( MakeDialog( "追加しました" ) );
				}
				return Push( MakeDialog( "満員です" ) );
			}
		}else if(processStep_==10){
				  // Step 10 edits the run count of the focused event, and the count never goes
				  // below 0.
				  focus_=ScrollControl(ary1_.Size(),11,focus_);
				  object[] entry=(object[])ary1_.ElementAt(focus_);
				  FixEvent event1=(FixEvent)(entry[0]);
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						event1.exeNum_--;
						if((int)(event1.exeNum_)<0){ event1.exeNum_ = (XInt)0; }
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						event1.exeNum_++;
					}
		}else if(processStep_==11){
				  focus_=ScrollControl(ary1_.Size(),11,focus_);
				  object[] entry=(object[])ary1_.ElementAt(focus_);
					Prize prize=(Prize)(entry[0]);
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) || canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						// Either direction toggles the prize between taken (1) and not taken (0).
						// Any non-zero value counts as taken and becomes 0.
						prize.isGet_=prize.isGet_!=0?(sbyte)0:(sbyte)1;
					}
		}else if(processStep_==12){
				  // The same run-count editor as step 10, but here ary1_ holds bare events rather
				  // than entry arrays.
				  focus_=ScrollControl(ary1_.Size(),11,focus_);
					FixEvent event1=(FixEvent)(ary1_.ElementAt(focus_));
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
						event1.exeNum_--;
						if((int)(event1.exeNum_)<0){ event1.exeNum_ = (XInt)0; }
					}
					if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
						event1.exeNum_++;
					}
		}else if(processStep_==13){
			if ( canvas_.CheckKeyRepeat( MyConst.KEY_UP ) ) {
				// Adding 3 modulo 4 moves up one row with wrap, so row 0 goes to row 3.
				focus_=(focus_+3)%4;
			}
			if ( canvas_.CheckKeyRepeat( MyConst.KEY_DOWN ) ) {
				focus_=(focus_+1)%4;
			}
			bool pressed=false;
			bool decrease=false;
			if ( canvas_.CheckKeyRepeat( MyConst.KEY_LEFT ) ) {
				pressed=true;
				decrease=true;
			}
			else if ( canvas_.CheckKeyRepeat( MyConst.KEY_RIGHT ) ) {
				pressed=true;
				decrease=false;
			}
			// pressed means a step is applied and decrease means it is negated. Left subtracts, right
			// adds. The rows step by 1, 60, 3600 (an hour) or 86400 (a day).
			if(pressed){
				int add=0;
				if(focus_==0){ add=1; }
				if(focus_==1){ add=60; }
				if(focus_==2){ add=3600; }
				if(focus_==3){ add=86400; }
				if(decrease){ add=-add; }
				// For example, left on row 2 passes -3600 to AddDebugTime.
				apdat_.player_.AddDebugTime(add);
			}

		}else if(processStep_==14){
			int medalCount = apdat_.medalList_.Length;
			focus_=ScrollControl(medalCount,11,focus_);

			// Purchase counts never go below 0, and there is no upper bound.
			MedalItem medal = apdat_.medalList_[focus_];
			
			if(canvas_.CheckKeyRepeat(MyConst.KEY_LEFT)){
				medal.buyCount_--;
				if(medal.buyCount_<0){
					medal.buyCount_ = 0;
				}
			}
			if(canvas_.CheckKeyRepeat(MyConst.KEY_RIGHT)){
				medal.buyCount_++;
			}
		}else if(processStep_==15){

		    if(canvas_.CheckKeyRepeat(MyConst.KEY_LEFT)){
		      // Moves nextWeekMonday_ by 86400 per repeat. Left and right are exclusive.
		      apdat_.player_.netManager_.nextWeekMonday_-=86400L;
		    }else if(canvas_.CheckKeyRepeat(MyConst.KEY_RIGHT)){
		      apdat_.player_.netManager_.nextWeekMonday_+=86400L;
		    }

		}else if(processStep_ == 16){
		   focus_=ScrollControl(ary1_.Size(),11,focus_);
		   if ( canvas_.CheckKeyPulse( MyConst.KEY_SUBMIT ) ) {
		     FixEvent event1=(FixEvent)(ary1_.ElementAt(focus_));
		     // Events whose oneLimit_ is 0 have their run count cleared first. Then the event runs
		     // and the form closes.
		     if(event1.oneLimit_==0){
		       event1.exeNum_=(XInt)0;
		     }

		     event1.ExeEvent();
		     return Pop();
		   }
		}else if(processStep_==17){
		      // Step 17 only scrolls over the coin list and changes no values.
		      MyCoin coin = MyCoin.GetInstance();

		      focus_=ScrollControl(coin.GetCoinList().Count,11,focus_);

		}
		else if(processStep_ == 19) {
			// While th_ is still set, the call ends here. Once it is null, thread state 3 shows
			// networkErr_, and pushSoftMenu sends the menu back to step 0 in the same call.
			if( th_ != null ) {
				return true;
			}
			
			if(threadState_ == 3) {
				Push(MakeDialog(networkErr_));
			}
			pushSoftMenu = true;
		}
		
		// At step 0 this closes the form. From an editor it refreshes the weekly bonus, returns to
		// step 0, updates the top list's scroll and drops ary1_. list1_ and the value fields are
		// kept.
		if(apdat_.IsPushSoftLabel(3) || pushSoftMenu){
			if(processStep_ == 0){
				return Pop();
			}
			apdat_.player_.RefreshWeeklyBonus();
			processStep_ = 0;
			object[][] list = (object[][]) object_;
			ScrollUpdate(list.Length,11);
			ary1_=null;
		}
		return true;
	}
}
}
