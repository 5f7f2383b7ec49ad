/*
 * Implements several SubForm screens as step-driven Pro/Draw pairs, plus the drawing helpers for
 * data migration, the reward video, campaign logs, the weekly bonus box and equipment panels. Each
 * Pro method advances processStep_ once per call and pushes or pops forms and dialogs. Network
 * work runs in Run on a JThread, dispatching on type_. Run reports progress through threadState_
 * (1 running, 2 done, 3 failed), networkErr_ and thResult_, and clears th_ when it finishes. The
 * Pro methods poll those fields and never block.
 */
namespace form
{
	using bririlin.unity.ui;
	using java.lang;
	using java.util;
	using game;
	using java.io;
	using bririlin.unity.io;
	using bririlin.common.cfg;
	using system.friend.ui;
	using bririlin.unity.util;
	using ext.util;
	using system.billing;
	using system.billing.ui;
	using data;
	using form.app;
	using main;
	using system;
	using system.form;
	using system.friend;
	using system.tapjoy.ui;
	using system.tapjoy;
	using system.talkingdata;
	using bririlin.unity.secure;
	using bririlin.unity.surface;
	using ext.telrotia;
	using system.secure;

    public partial class SubForm : MyFormBase, JRunnable
	{
		// 一般
		private void DrawMigration(Graphics g)
		{
			// Step 0 draws the choice window; step 1 only shows the connecting animation while the
			// form waits on other work.
			if(processStep_ == 0)
			{
				string caption = Language.TranslateText("◆ ゲームデータの移行方法 ◆", true);
				
				int[] box = DrawWindow(g, 218, 246, caption, 8, 8, 8, WNDFLAG_BOX);
			
				// dy starts just above the box bottom and moves up 21 pixels per row. With a
				// bottom of 200, the row lines fall at 177 and 156 and dy ends at 155. That final
				// dy becomes the lower limit of the explanation text area.
				int dy = box[WNDRET_BOX_BOTTOM] - 3;
				
				// Counting down puts row 1 (receive) at the bottom and row 0 (send) above it. The
				// index i is also the value compared with select_ and encoded into the touch id.
				for(int i=1; 0<=i; i--)
				{
					g.SetColor(main.AppData.COLOR_RULED_LINE);
					g.DrawLine(box[WNDRET_BOX_LEFT] + 3, dy - 20, box[WNDRET_BOX_RIGHT] - 3, dy - 20, 1);
					
					// Only the top row gets a second, highlighted rule line, one pixel above the
					// first.
					if(i == 0)
					{
						g.SetColor(178, 192, 132);
						g.DrawLine(box[WNDRET_BOX_LEFT] + 1, dy - 20 - 1, box[WNDRET_BOX_RIGHT] - 1, dy - 20 - 1, 1);
					}
					
					int tx = box[WNDRET_BOX_LEFT] + 5;
					int ty = dy - 20 + 4;
	
					g.SetColor(30, 30, 30);
					
					if(i == select_)
					{
						g.SetColor(main.AppData.COLOR_SELECT_BG);
						g.FillRect(box[WNDRET_BOX_LEFT] + 4, dy - 20+1, box[WNDRET_BOX_WIDTH] - 8 - 1, 18);
						g.SetColor(main.AppData.COLOR_SELECT_TEXT);
					}
	
					if(i == 0)
					{
						apdat_.resCom_.DrawSeb(g, tx, ty - 2, 100, 0);
						g.DrawString(LT("ゲームデータを送る"), tx + 42, ty);
					}
					else
					{
						apdat_.resCom_.DrawSeb(g, tx, ty - 2, 100, 1);
						g.DrawString(LT("ゲームデータを受け取る"), tx + 42, ty);
					}
				
					// The row index sits in the low bits of the touch id, so a tap reports which
					// of the two rows was hit.
					surface.GameView.AddTouch(g, 3, box[WNDRET_BOX_LEFT], dy - 20, box[WNDRET_BOX_WIDTH], 20, 0x00020000 | i);
					
					if(select_ == i)
					{
						apdat_.resCom_.seb[4].Draw(g, tx - 5, ty + 6, apdat_.resCom_.img, -1);
					}
					
					dy -= 21;
				}
				
				string msg = LT("<co=60,100,200>◆ ゲームデータの移行方法 ◆</co>\n\n");
				
				msg += LT("① 現在プレイしている端末で\n「ゲームデータを送る」を選び、\n表示されるデータコードをメモします。\n\n");
				msg += LT("② 移行先の端末でアプリを起動し\n「ゲームデータを受け取る」を選び、\nパスワードを入力してダウンロードします。\n\n");
		
				msg += "<co=255,64,0>";
				
				msg += LT("データコードの有効期限は1週間です\n移行元の端末ではプレイ出来なくなります\n");
				msg += LT("<0>から<1>、ver2.00系からver1.00系\n異なる言語版アプリへのデータ移行は出来ません");

				msg += "</co>";

				string from = "Android";
				string to   = "iOS";
				
				// When APPLI_TYPE is 3, the source platform becomes "iOS" and the target becomes a
				// translated phrase instead of "iOS".
				if(Config.APPLI_TYPE == 3)
				{
					from = to;
					
					to = LT("異なるプラットフォーム");
				}

				// from and to are passed joined by a tab, matching the two markers <0> and <1> in
				// the last warning line.
				msg = StringUtil.Replace(msg, from + "\t" + to);
				
				Font font = g.GetFont(null);
				
				// The current font size is saved so it can be restored after the 10-point body
				// text. Other drawing on the same Graphics keeps its size.
				int backSize = font.GetSize();
				
				Lib.SetFontSize(g, font, 10);

				g.SetColor(main.AppData.COLOR_FONT_BLACK);
						
				// The text height runs from the box top down to just above the highest option row,
				// using the dy left by the loop.
				TextLayout.Draw(
					g,
					msg,
					box[WNDRET_BOX_LEFT] + 5,
					box[WNDRET_BOX_TOP] + 5,
					box[WNDRET_BOX_WIDTH] - 10,
					dy - 5 - (box[WNDRET_BOX_TOP] + 5),
					g.GetColor(), 4, 34);

				Lib.SetFontSize(g, font, backSize);
			}
			else if(processStep_ == 1)
			{
				DrawConnect(g, Language.TranslateText("通信中", true), loopCounter_);
			}
		}
		
		private void InitMovieStamina()
		{
		}
		
		/// <summary>
		/// The flow is: confirm dialog, then show the ad, then poll the result and grant the
		/// reward. Every exit goes through Pop, directly or after a pushed dialog or auto-save.
		/// </summary>
		private bool ProMovieStamina()
		{
			if (processStep_ == 0)
			{
				// The first call only pushes the yes/no dialog; the next call reads its result.
				// Any result other than 0 leaves the screen without showing an ad.
				if (dialog_ == null)
				{
					string text = LT("動画を見てスタミナ1/4回復と<br>おまけ<0>プレゼント", game.Player.GetPointName(1));
				
					dialog_ = MakeDialog(text, BUTTONSTR_HAI_IIE);

					return Push(dialog_);
				}

				if(ThirdPartyPlatform.isUseTapJoyMovie)
				{
					if (dialog_.result_ != 0)
					{
						return Pop();
					}
					
					// On the TapJoy path, an auto-save form runs before the movie is shown.
					processStep_ = 1;
						
					return Push(new SubForm(TYPE_AUTO_SAVE));
				}
				else
				{
					if (dialog_.result_ != 0)
					{
						return Pop();
					}
					processStep_ = 1;
				}
			}
			else if (processStep_ == 1)
			{
				// In step 1 one of the two ad providers is started. Step 2 then polls that same
				// provider on later frames.
				if(ThirdPartyPlatform.isUseTapJoyMovie)
				{
					system.tapjoy.MyTapjoy tapjoy = MyTapjoy.GetInstance();
					tapjoy.ShowMovie();
				}
				else
				{
					TalkingDataGA.AndroidMovieAdShow("MovieAD");
				}
				
				processStep_ = 2;
			}
			else if(processStep_ == 2)
			{
				if(ThirdPartyPlatform.isUseTapJoyMovie)
				{
					MyTapjoy tapjoy = MyTapjoy.GetInstance();
				
					Tapjoy.OfferState state = tapjoy.GetOfferState();
					
					// Any TapJoy state other than Failed or Completed returns true, so the poll
					// repeats next frame.
					if (state == Tapjoy.OfferState.Failed)
					{
						Pop();

						return Push(MakeDialog(LT("通信に失敗しました")));
					}
					else if (state == Tapjoy.OfferState.Completed)
					{
						// スタミナ回復
						apdat_.player_.UseStamina( -apdat_.player_.GetStaminaMax() / 4 );
						
						Assets.MonkeyScript.MonkeyGameLog.SendPlayerMoney("tapjoy", (apdat_.player_.GetStaminaMax() / 4)+"", apdat_.player_.GetStamina().ToString(), "5", "0", "1");

						// tapjoy
						apdat_.sysSave_.lngs[5] = 14400;
							
						Assets.MonkeyScript.MonkeyGameLog.SendGameADData("MovieAD", 1);

						Push(new SubForm(TYPE_AUTO_SAVE));

						return Pop();
					}
				}
				else
				{
					// MovieADShow is 3 on failure and 2 on success; any other value keeps polling.
					// It is reset to 0 before acting, so the result is consumed only once.
					if(ThirdPartyPlatform.MovieADShow == 3)
					{
						ThirdPartyPlatform.MovieADShow = 0;
						
						Pop();
							
						return Push(MakeDialog(LT("通信に失敗しました")));
					}
					else if(ThirdPartyPlatform.MovieADShow == 2)
					{
						ThirdPartyPlatform.MovieADShow = 0;
						
						int value = 1;
						// This path also grants one medal and shows its get-event before restoring
						// the same quarter of stamina as the TapJoy path.
						int[] args = {11, 1, value};
						Push(CreateGetEvent(args, false, 1));

						apdat_.AddMedal(value, 9, new int[0]);
						Assets.MonkeyScript.MonkeyGameLog.SendPlayerCoinData(9+"", value + "", apdat_.GetMedal() + "", "MovieADShow", 1 + "");

						apdat_.player_.UseStamina(-apdat_.player_.GetStaminaMax() / 4);
						Assets.MonkeyScript.MonkeyGameLog.SendPlayerMoney("MovieAD", (apdat_.player_.GetStaminaMax() / 4) + "", apdat_.player_.GetStamina().ToString(), "5", "0", "1");

						apdat_.sysSave_.lngs[5] = 14400;

						// The auto-save is pushed and then this form is popped.
						Push(new SubForm(TYPE_AUTO_SAVE));

						return Pop();
					}
				}
			}
			return true;
		}
		
		private void DrawMovieStamina(Graphics g)
		{
			if(processStep_ == 2)
			{
				ConnectForm.DrawConnect(g);
			}
		}
		
		
		private void InitDebugCampaignLog()
		{
		}
		
		/// <summary>
		/// Step 0 scrolls through the list of campaign logs, 11 rows per page. Step 1 scrolls
		/// through the entries of the log at select_, using focus_ as its cursor.
		/// </summary>
		private bool ProDebugCampaignLog()
		{			
			if(processStep_ == 0)
			{
				ScrollControl(apdat_.campaignLog_.Count, 11);
				
				// This key enters the detail view with the cursor reset to the first entry; soft
				// label 3 closes the screen.
				if(canvas_.CheckKeyPulse(1048576))
				{
					focus_ = 0;
					processStep_ = 1;
				}
				else if(apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
			}
			else if(processStep_ == 1)
			{
				CampaignLog log = apdat_.campaignLog_[select_];
				
				focus_ = ScrollControl(log.log_.Count, 11, focus_);
				
				if(apdat_.IsPushSoftLabel(3))
				{
					// Returning to the list restores the list scroll position around the log that
					// was opened.
					ScrollUpdate(apdat_.campaignLog_.Count, 11, select_);
					
					processStep_ = 0;
				}
			}
			
			return true;
		}

		private void DrawDebugCampaignLog(Graphics g)
		{
			Lib.SetCenterOrigin(g);
			
			g.SetColor(0, 0, 0);
			g.FillRect(0, 0, 240, 240);
			
			if(processStep_ == 0)
			{
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, apdat_.campaignLog_.Count - 1, 11);
				
				g.SetColor(255, 255, 255);
				
				int line = 0;
				int dy = 20;
				
				g.PushFont(11);
				
				// At most 11 rows are drawn, 15 pixels apart starting at y=20. The loop stops
				// early at the end of the list.
				for(int i=scrollValue_; i<scrollValue_+11; i++)
				{
					if(i>=apdat_.campaignLog_.Count)
					{
						break;
					}

					int y = dy + line * 15;
					
					CampaignLog log = apdat_.campaignLog_[i];
										
					g.DrawString(log.GetTime(), 16, y);
					g.DrawString(log.timeZone_, 240, y, 4);
					
					if(select_ == i)
					{
						g.DrawString("⇒", 0, dy + line * 15);
					}

					line++;
				}
				
				g.PopFont();
			}
			else if(processStep_ == 1)
			{
				CampaignLog log = apdat_.campaignLog_[select_];
				
				apdat_.DrawVerticalScroll(g, 0, 41, 3, 176, scrollValue_, log.log_.Count - 1, 11);
				
				g.SetColor(255, 255, 255);
				
				int line = 0;
				int dy = 20;
				
				g.PushFont(11);
				
				for(int i=scrollValue_; i<scrollValue_+11; i++)
				{
					if(i>=log.log_.Count)
					{
						break;
					}

					int y = dy + line * 15;
					
					// Each entry holds a campaign index and two counts. Counts 3 and 2 print as
					// "5(3+2)" after the campaign name.
					string name = apdat_.campaignList_[log.log_[i][0]].name_;
					int first = log.log_[i][1];
					int second = log.log_[i][2];

					g.DrawString(name, 20, y);
					g.DrawString((first+second) + "(" + first + "+" + second + ")体", 240, y, 4);
					
					if(focus_ == i)
					{
						g.DrawString("⇒", 0, dy + line * 15);
					}
					
					
					line++;
				}
				
				g.PopFont();
			}
			
			// These four touch areas reuse seb[18] frames 0 to 3, at the left, top, bottom and
			// right, as a direction pad. The box below is a touch area for the confirm command.
			surface.GameView.AddTouch(g, 23, 20, 230, apdat_.resCom_.seb[18], 0, 16, TouchOption.Create().Margin(20, 5, 10, 10));
			surface.GameView.AddTouch(g, 28, 60, 230, apdat_.resCom_.seb[18], 2, 17, TouchOption.Create().Margin(0, 0, 0, 4));
			surface.GameView.AddTouch(g, 28, 100, 220, apdat_.resCom_.seb[18], 3, 19, TouchOption.Create().Margin(0, 0, 4, 0));
			surface.GameView.AddTouch(g, 23, 140, 230, apdat_.resCom_.seb[18], 1, 18, TouchOption.Create().Margin(5, 20, 10, 10));
			
			g.SetColor(main.AppData.COLOR_COMMAND_BG);
			g.DrawRect(180, 210, 60, 30);
			g.DrawString("決定", 210, 219, 2);
			surface.GameView.AddTouch(g, 5, 180, 210, 60, 30);
		}
		
	
		

		


		
		/// <summary>
		/// Waits for the server-time thread form (type 22 in Run), then opens the campaign screen
		/// only if the server time was obtained.
		/// </summary>
		private bool ProGetTimeToCampaign()
		{
			// The modulo keeps frame_ from overflowing past int.MaxValue, which would turn the
			// connecting animation counter negative.
			frame_ = (frame_ + 1) % int.MaxValue;

			if (processStep_ == 0)
			{
				processStep_ = 1;
				return Push(new SubForm(22));
			}
			else if (processStep_ == 1)
			{
				// When ISForShenHe is set, this returns false at step 1 without popping, and the
				// campaign screen is not opened.
				if(GameDefines.ISForShenHe)
				{
					return false;
				}
				else 
				{
					// This form is popped before the campaign form is pushed, so the campaign
					// screen replaces it. Without a server time, the pop simply returns to the
					// previous form.
					Pop();
					if (apdat_.player_.getServerTime_)
					{
						return Push(new SubForm(TYPE_CAMPAIGN));
					}
				}
			}
			return true;
		}
		
		
		private void DrawGetTimeToCampaign(Graphics g)
		{
			DrawConnect(g, Language.TranslateText("時刻取得中", true), frame_);
		}
		


		/// <summary>
		/// The requested migration mode goes in mode_, which ProMigrationState hands to the worker
		/// thread together with strs[8] from the system save.
		/// </summary>
		public static SubForm CreateMigrationState(int state)
		{
			SubForm form = new SubForm(TYPE_MIGRATION_STATE);
			
			form.mode_ = state;
			
			return form;
		}
		
		private void InitMigrationState()
		{
		}
		
		private bool ProMigrationState()
		{
			if (processStep_ == 0)
			{
				processStep_ = 1;
				
				ThreadStart(mode_, apdat_.sysSave_.strs[8]);
			}
			else if(processStep_ == 1)
			{
				// While the thread reports state 1 this keeps returning true, so the connecting
				// screen stays up.
				if (threadState_ == 1)
				{
					return true;
				}

				Pop();
				
				if (threadState_ == 3)
				{
					return Push(MakeDialog(Language.TranslateText("通信に失敗しました", true)));
				}
				else if(thMode_ == 2 || thMode_ == 3)
				{
					// データ移行の状態に応じて再確認
					int state = (int)thResult_;
					
					if(state != apdat_.sysSave_.ints[29])
					{
						apdat_.sysSave_.ints[29] = state;
						
						apdat_.SaveSystem();
					}
				}
			}
			
			return true;
		}
		
		private void DrawMigrationState(Graphics g)
		{
			DrawConnect(g, Language.TranslateText("通信中", true), loopCounter_);
		}
		
		/// <summary>
		/// The dialog text, the record key, the value to send and the task to provision all go into
		/// fields, because the background thread reads them later.
		/// </summary>
		public static SubForm CreateBanOff(string text, string code, int value, ApplyTask task)
		{
			SubForm form = new SubForm(TYPE_BAN_OFF);
			
			form.text_  = text;
			form.text2_ = code;
			form.value1_ = (XInt)value;
			form.task_   = task;
			
			return form;
		}
		
		private void InitBanOff()
		{
		}
		
		private bool ProBanOff()
		{
			if (processStep_ == 0)
			{
				processStep_ = 1;
				
				return Push(MakeDialog(text_));
			}
			else if (processStep_ == 1)
			{
				// The thread runs Run, which dispatches to BanOffThread for this form type.
				th_ = new JThread(this);
				th_.Start();
				
				processStep_ = 2;
			}
			else if(processStep_ == 2)
			{
				// Run's finally block sets th_ to null, so a non-null th_ means the thread has not
				// finished yet.
				if (th_ != null)
				{
					return true;
				}

				if (threadState_ == 3)
				{
					if (Config.PRINT)
					{
						Lib.Log(networkErr_);
					}

					Pop();
					
					return Push(MakeDialog(networkErr_));
				}
				else if (threadState_ == 2)
				{
					apdat_.ban_.Set((int)value1_);
					
					// A value of 0 lifts the ban. It also sets ints[25] and resets the service
					// cheat count.
					if((int)value1_ == 0)
					{
						apdat_.sysSave_.ints[25] = 1;
						
						BririlinService service = BririlinService.GetInstance();
						service.ResetCheatCount();
					}
					
					MyBilling.GetInstance().Provisioning(task_);
					
					// 処理を終了できなかった時のために、セーブの前に終了する
					Pop();
					
					return apdat_.AutoSave();
				}
			}
			
			return true;
		}

		/// <summary>
		/// Logs in if needed and sends one game-data record that maps text2_ to value1_. Exceptions
		/// are left to Run's handler, which sets state 3 and the error text.
		/// </summary>
		private void BanOffThread()
		{
			BririlinService service = BririlinService.GetInstance();
			
			if(!service.IsLogin())
			{
				service.ConnectLogin(true, false);
			}

			threadState_ = 1;

			networkErr_ = null;
			
			bririlin.unity.system.GameDataRecord record;
			
			record = new bririlin.unity.system.GameDataRecord(0, true);
		
			record.Add(text2_, (long)(int)value1_);
			
			record = service.ConnectGameData(record);
			
			threadState_ = 2;
		}
		
		private void DrawBanOff(Graphics g)
		{
			DrawConnect(g, Language.TranslateText("通信中", true), loopCounter_);
		}
		
		public static SubForm CreateAgreeToHighScore(SentHighScore score)
		{
			SubForm form = new SubForm(TYPE_AGREE_TO_HIGH_SCORE);
			
			form.sentHighScore_ = score;
			
			return form;
		}

		private void InitAgreeToHighScore()
		{
		}

		/// <summary>
		/// On iPhone with ints[31] equal to 1, the player must accept a dialog first. Accepting
		/// clears the flag, saves it and sends the score. Declining pops without sending.
		/// Everywhere else the score is sent at once.
		/// </summary>
		private bool ProAgreeToHighScore()
		{
			if(apdat_.sysSave_.ints[31] == 1 && UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
			{
				if(dialog_ == null)
				{
					dialog_ = MakeDialog(Jp() ? "ハイスコアを送信します" : "Sending the high-score ?");
					dialog_.dialogKiyaku_ = true;
					
					return Push(dialog_);
				}
				
				int result = dialog_.result_;
				
				dialog_ = null;
				
				if (result == 0)
				{
					apdat_.sysSave_.ints[31] = 0;
					
					apdat_.SaveSystem();
					
					sentHighScore_();
				}
				Pop();
			}
			else
			{
				sentHighScore_();
				
				Pop();
			}

			return true;
		}
		
		private void DrawAgreeToHighScore(Graphics g)
		{
		}
		
		/// <summary>
		/// Runs on the JThread. The outer catch turns any exception into threadState_ 3, with
		/// networkErr_ taken from Http.PopErrorText. The finally block clears th_ on every exit,
		/// including the early returns.
		/// </summary>
		public void Run()
		{
			try
			{
				
				if (type_ == 22)
				{
					networkInfo_ = false;
					apdat_.player_.getServerTime_ = false;
					
					
					// A server time of 0 means no time was obtained; getServerTime_ then stays
					// false, and ProGetTimeToCampaign checks that flag.
					serverTime_ = Player.GetServerTime();

					if(serverTime_ != 0)
					{
						networkInfo_ = true;
						apdat_.player_.getServerTime_ = true;
						apdat_.player_.RefreshServerInfo(serverTime_);
					}
					
					// Ban status is read and then a cheater flag is reported. Its own catch keeps
					// a failure here from marking the time fetch as failed.
					try
					{
						BririlinService service = BririlinService.GetInstance();
				
						if (!service.IsLogin())
						{
							service.ConnectLogin(true, false);
						}
						
						bririlin.unity.system.GameDataRecord record = new bririlin.unity.system.GameDataRecord(0, true);
				
						record.Add("ban");
				
						record = service.ConnectGameData(record);
				
						apdat_.ban_.Set((int)record.GetValue("ban"));
						
				
						record = new bririlin.unity.system.GameDataRecord(0, true);

						if(apdat_.IsCheater())
						{
							record.Add("ban", 1);
						}

						service.ConnectGameData(record);
					}
					catch (System.Exception)
					{
					}
				}
				else if(type_ == TYPE_NET_BATTLE_DATA)
				{
					NetBattleThreadProcess();
				}
				else if(type_ == TYPE_AUTO_SAVE)
				{
					threadState_ = 1;

					apdat_.SaveGame();

					threadState_ = 2;
				}
				else if (type_ == TYPE_CAMPAIGN)
				{
					ReloadFriendData((int)value1_ == 1);
					
					threadState_ = 2;
				}
				else if (type_ == TYPE_CHECK_VERSION)
				{
					BririlinService service = BririlinService.GetInstance();
					
					if(GameDefines.ISForShenHe)
					{
						value1_ = (XInt)1;
					}
					else 
					{
						value1_ = (XInt)(service.CheckAppliVersion() ? 0 : 1);
					}
					
					threadState_ = 2;
				}
				else if (type_ == TYPE_NET_BATTLE_RANK)
				{
					ReloadNetRankData();
		
					threadState_ = 2;
				}
				else if (type_ == TYPE_NET_BATTLE_START)
				{
					try
					{
						netBattleWinFriend_ = null;
						
						FriendData friendData = FriendData.GetInstance();

						NetBattleData data = netBattleData_;
						
						if (Config.DEBUG)
						{
							Lib.Log("------ フレンド検索 ID= " + data.friendId_ + " ------");
						}
						
						// The friend request is sent only when the id is found and is not already
						// in the friend list. Otherwise netBattleWinFriend_ stays null.
						Friend win = friendData.CgiSearchFriend("" + data.friendId_);
						
						if(win == null)
						{
							return;
						}
						
						Vector friendList = friendData.CgiGetFriendList();
						
						for(int i=0; i<friendList.Size(); i++)
						{
							Friend friend =  (Friend)friendList.ElementAt(i);
							
							if(friend.friendId_.Equals("" + data.friendId_))
							{								
								if (Config.DEBUG)
								{
									Lib.Log("すでにフレンド ID="+data.friendId_);
								}
								
								return;
							}
						}
		
						system.BririlinService.GetInstance().AddFriend(win.friendId_);
						netBattleWinFriend_ = win;
					}
					catch(System.Exception)
					{
						netBattleWinFriend_ = null;
					}
				}
				else if (type_ == TYPE_RESTORE)
				{
				}
				else if (type_ == TYPE_NEW_GAME_THREAD)
				{
					try
					{
						BririlinService service = BririlinService.GetInstance();

						service.NewGame(dialog_.takeData_ && apdat_.IsTakeData());
					}
					catch(System.Exception ex)
					{
						// The save is dropped and the exception is rethrown, so the outer catch
						// still reports state 3.
						apdat_.save_ = null;

						if(Config.PRINT)
						{
							Log.Info(ex);
						}
						
						throw ex;
					}
				}
				else if (type_ == TYPE_MIGRATION || type_ == TYPE_MIGRATION_STATE)
				{
					BririlinService service = BririlinService.GetInstance();
					
					if(!service.IsLogin())
					{
						service.ConnectLogin(true, false);
					}
				
					string pkg = IApplication.GetCurrentApp().GetPackageName();
					
					Log.Info("---- 1 ----");
					
					// Mode 0 uploads records (0,0) and (0,1) followed by the UTF-8 package name.
					// Mode 1 downloads and splits them back in that order, which is why index 2 is
					// the package name.
					if(thMode_ == 0)
					{
						ByteArrayOutputStream buf = new ByteArrayOutputStream();
						
						StreamUtil.Write(buf, RecordStore.ReadRecord(0, 0), true);
						StreamUtil.Write(buf, RecordStore.ReadRecord(0, 1), true);
						StreamUtil.Write(buf, System.Text.Encoding.UTF8.GetBytes(pkg), true);
					
						byte[] body = buf.ToByteArray();
					
						buf.Close();
						
						thResult_ = service.ConnectMigrationStart(body);
					}
					else if (thMode_ == 1)
					{
						// ダウンロード

						string password = (string)thArguments_;

						byte[] body = service.ConnectMigrationRead(password);
						
						Vector<byte[]> list = new Vector<byte[]>();
						
						ByteArrayInputStream buf = new ByteArrayInputStream(body);
						
						// Chunks are read until the stream is empty, giving one byte array per
						// chunk written by mode 0.
						while(0<buf.Available())
						{
							list.Add(StreamUtil.Read(buf, true));
						}
						
						buf.Close();
						
						// 実行環境のチェック { セーブ , コンフィグ , バンドルID }
						
						string sourcePkg = System.Text.Encoding.UTF8.GetString(list.ElementAt(2));
					
						// Data from a different package is refused before ConnectMigrationComplete
						// is sent, so the server is not told the migration finished.
						if(!pkg.Equals(sourcePkg))
						{
							Log.Info("データ移行失敗 : " + pkg + " != " + sourcePkg);
							
							throw new System.Exception();
						}
						
						// 送る
						service.ConnectMigrationComplete(password);
						
						byte[][] bodys = new byte[list.Size()][];
						
						for(int i=0; i<bodys.Length; i++)
						{
							bodys[i] = list.ElementAt(i);
						}
						
						// Mode 1 returns all downloaded chunks as an array. Modes 0, 2 and 3
						// return the service call's result as it is.
						thResult_ = bodys;
					}
					else if(thMode_ == 2)
					{
						Log.Info("---- 2 ----");
					
						thResult_ = service.ConnectMigrationCancel((string)thArguments_);
					}
					else if(thMode_ == 3)
					{
						Log.Info("---- 3 ----");
					
						thResult_ = service.ConnectMigrationState((string)thArguments_);
					}
					
					Log.Info("---- 4 ----");
					
					threadState_ = 2;
				}
				else if (type_ == TYPE_BAN_OFF)
				{
					BanOffThread();
				}
				else if (type_ == TYPE_DEBUG && processStep_ == 19)
				{
					BririlinService service = BririlinService.GetInstance();
					
					if (!service.IsLogin())
					{
						service.ConnectLogin(true, false);
					}
					
					bririlin.unity.system.GameDataRecord record = new bririlin.unity.system.GameDataRecord(0, true);
			
					record.Add("ban", 1);
			
					record = service.ConnectGameData(record);
					
					apdat_.ban_.Set(1);
				}
			}
			catch (System.Exception ex)
			{
				if (Config.DEBUG)
				{
					Log.Info(ex);
				}
				
				networkErr_ = Http.PopErrorText();
				
				threadState_ = 3;
			}
			finally
			{
				th_ = null;
			}
		}
		
		/**
		 * 週お得情報ボックスの表示
		 */
		public void DrawWeeklyBonusBox(Graphics g, int x, int y)
		{
			if(GameDefines.ISForShenHe)
				return;

			// The box is hidden when ISForShenHe is set or when there is no bonus. A stale
			// weeklyBonusFocus_ is reset to 0.
			Vector<data.WeeklyBonus> l = apdat_.player_.weeklyBonusList_;
			
			if (l == null || 0 >= l.Size())
			{
				// 週お得情報がなければ非表示
				return;
			}
			
			if(!Lib.CheckLength(l, weeklyBonusFocus_))
			{
				weeklyBonusFocus_ = 0;
			}

			data.WeeklyBonus bonus = (data.WeeklyBonus)l.ElementAt(weeklyBonusFocus_);
			
			int bx = x;
			int by = y;

			g.SetColor(138, 142, 203);
			g.DrawRect(bx, by, 220, 37);
			Lib.FillGradationRectV(g, bx + 1, by + 1, 219, 36, Lib.GetColorOfRGB(22,28,86), Lib.GetColorOfRGB(24,32,186), 2);

			// The explanation is cut at "</bold>" and each piece at "<bold>". A piece that
			// contained "<bold>" is flagged 0 and drawn bold; a plain piece is flagged 1.
			string[] tag = StringUtil.Split(bonus.explain_, "</bold>");
			
			Vector<object[]> parts = new Vector<object[]>();
			
			int totalWidth = 0;
			
			for(int i=0; i<tag.Length; i++)
			{
				string[] tmp = StringUtil.Split(tag[i], "<bold>");
				
				// 強調部分の切り出し
				string ss = tmp.Length == 1 ? tmp[0] : tmp[1];
				
				string ms = ss;
				
				if(!MyFormBase.Jp())
				{
					if(i == 1)
					{
						ms = " " + ss;
					}
				}
				
				// ページ数
				if(1 < l.Size() && i == (tag.Length - 1))
				{
					ms = ms + " " + (weeklyBonusFocus_ + 1) + "/" + l.Size();
				}
				
				int w = g.GetFont(null).StringWidth(ms);
				
				totalWidth += w;
							
				parts.Add(new object[]{ms, new int[]{w, tmp.Length == 1 ? 1 : 0}});
			}
			
			// The pieces are centred as one line in the 221-pixel box. A total width of 121 starts
			// them 50 pixels in.
			int tx = bx + (221 - totalWidth) / 2;
			
			for(int i=0; i<parts.Size(); i++)
			{
				object[] part = parts.ElementAt(i);
				
				string ss = (string)part[0];
				
				int[] widthAndFlag = (int[])part[1];

				if(widthAndFlag[1] == 0)
				{
					g.SetColor(255, 255, 255);
					g.DrawStringBold(ss, tx, by + 5, Graphics.GetColorOfRGB(0, 146, 251));
				}
				else
				{
					g.SetColor(56, 195, 235);
					g.DrawString(ss, tx, by + 5);
				}
	
				tx += widthAndFlag[0];
			}
			
			// 増資効果
			g.SetColor(248, 240, 185);
			g.DrawString(LF("10,,+1"), bonus.name_, bx + 110, by + 22, 2);
			
			// タッチ
			if(1 < l.Size())
			{
				// Two touch areas, at offsets 0 and 110, split the box into halves. The low bit of
				// the id tells left from right.
				for(int i=0; i<2; i++)
				{
					surface.GameView.AddTouch(g, 34, bx + i * 221 / 2, by, 110, 38, 0x00220000 | i);
				}
				
				DrawLRArrow(g, bx + 20, by + 10, bx + 221 - 40 - 4, false);
			}
		}
		
		
		
		/**
		 * 装備を選択しているボックスの表示
		 */
		private void DrawSkillSlot(Graphics g, Character c, int x, int y)
		{
			DrawSkillSlot(g, c, x, y, -1);
		}
		
		/// <summary>
		/// Each equipped skill is drawn once per point of cost_, 18 pixels apart. The skill at
		/// changeIndex is skipped, and -1 skips none. Costs 2 and 1 with one empty slot give icons
		/// at 0, 18 and 36 and an empty box at 54.
		/// </summary>
		private void DrawSkillSlot(Graphics g, Character c, int x, int y, int changeIndex)
		{
			int dx = 0;
			
			Vector skills = c.skill_;

			for(int i=0; i<skills.Size(); i++)
			{
				if(changeIndex == i)
					continue;

				Skill skill = c.GetSkill(i);
				
				for(int j=0; j<skill.cost_; j++)
				{
					skill.DrawIcon(g, x + dx, y);
				
					dx += 18;
				}
			}
			
			//実際に装備可能なスロット数を数えて、それにそって位置を調整する
			for(int i=0; i< c.GetSkillEmptySlot(changeIndex); i++)
			{
				DrawSkillBox(g, x + dx, y);

				dx += 18;
			}
		}
		
		/**
		 * 職業と装備のパラメータを表示
		 */
		private void DrawEquipParamBox(Graphics g, data.EquipData equip, data.Job job, Crew crew, int x, int y)
		{
			DrawEquipParamBox(g, equip, job, crew, x, y, false);
		}
		
		private void DrawEquipParamBox(Graphics g, data.EquipData equip, data.Job job, Crew crew, int x, int y, bool isShield)
		{
			const int PARAM_PLUS_NUM_W = 15;

			const int EXPLAIN_W  = 214 + PARAM_PLUS_NUM_W;

			// x and y are shifted here and the drawing adds 157 back to y. The panel's top edge is
			// therefore the given y, and its left edge is the given x minus 7.
			x -= 7 + PARAM_PLUS_NUM_W / 2;
			y -= 157;
			
			// viewMode cycles 0, 1, 2, each held for 60 frames of loopCounter_.
			// For a shield, modes 1 and 2 show text only and return; mode 0 falls through to the
			// parameters.
			int viewMode = (loopCounter_ / 60) % 3;

			MyFormBase.DrawMiniBox(g, x + 7, y + 157, EXPLAIN_W);

			string s;
			
			if(isShield)
			{
				if(equip != null)
				{
					g.SetColor(main.AppData.COLOR_FONT_BLACK);

					s = string.Empty;
					
					if(viewMode == 1)
					{
						s = equip.GetShieldExplain();
					}
					
					if(viewMode == 2)
					{
						s = equip.GetShieldDamageCutRatioText();
					}
					
					g.DrawString(s, x + 7 + (EXPLAIN_W) / 2, y + 157 + 3, 2);
				}
				
				if(viewMode != 0)
				{
					return;
				}
			}
			
			int miniW = -4;
			
			// Six parameter icons are placed 37 pixels apart, and a value is printed only when it
			// is non-zero. With no equipment, no icons are drawn.
			for(int i=0; i<6 && equip != null; i++)
			{
				apdat_.resWindow_.DrawSeb(g, 15 + i * 37 + x + miniW, 159 + y, 15, i);

				int v = equip.GetParam(i, job, crew);

				if(v == 0)
				{
					continue;
				}

				Lib.DrawMiniNum(g, v, i * 37 + 37 + x + miniW / 2, 162 + y, 2);
			}
		}
		
		/**
		 * 職業のパラメータを表示
		 */
		private void DrawParamBox(Graphics g, Human human, int x, int y)
		{
			DrawParamBox(g, human, x, y, null, 0);
		}
		
		/**
		 * クルー専用のパラメータを表示
		 */
		private void DrawParamBox(Graphics g, Crew crew, int x, int y)
		{
			DrawParamBox(g, crew, x, y, null, 0, false);
		}
		
		/// <summary>
		/// Same as the crew overload, except the last flag is true, selecting the monster-farm
		/// variant of the shared parameter box.
		/// </summary>
		private void DrawMonsterFarmParamBox(Graphics g, Crew crew, int x, int y)
		{
			DrawParamBox(g, crew, x, y, null, 0, true);
		}
	}
}
