using bririlin.unity.io;
using bririlin.unity.secure;
using java.util;

namespace form
{
	// The ways into the screens that talk to the backend: rows of the settings open the data migration and a
	// new game, one of the medal shop the stamina movie and one of the net battle entrance the ranking; the
	// campaign fetches the server time first.
	public partial class SubForm
	{
		// The campaign opened by anything but the server-time fetch.
		private bool NeedsServerTime()
		{
			SubForm parent = parent_ as SubForm;
			return type_ == TYPE_CAMPAIGN && (parent == null || parent.type_ != TYPE_GET_TIME_TO_CAMPAIGN);
		}

		private void InitBackendRow()
		{
			ary1_ = new Vector();
			ary1_.Add(type_ == 4 ? "ゲームデータの移行" : type_ == TYPE_MEDAL_SHOP ? "動画を見てスタミナ回復" : "ランキング");
			if (type_ == 4)
			{
				ary1_.Add("最初から");
			}
		}

		private bool ProBackendRow()
		{
			if (!canvas_.CheckKeyPulse(0x100000))
			{
				return ProPlain();
			}
			if (type_ == 4)
			{
				return Push(new SubForm(select_ == 0 ? TYPE_MIGRATION : TYPE_NEW_GAME_THREAD));
			}
			if (type_ == TYPE_MEDAL_SHOP)
			{
				return Push(new SubForm(TYPE_MOVIE_STAMINA));
			}
			// The player's own record goes up as the high score before the ranking is read.
			Push(new SubForm(TYPE_NET_BATTLE_RANK));
			return Push(CreateAgreeToHighScore(SendNetBattleScore));
		}

		// A new game: asked whether the backend's records go over to it, then registered there (Run). It starts
		// from an empty save in place of this game; when the backend fails, the saved game starts again with the error.
		private bool ProNewGameThread()
		{
			if (dialog_ == null)
			{
				dialog_ = MakeDialog(LT("データを引き継ぎますか"), BUTTONSTR_HAI_IIE);
				return Push(dialog_);
			}
			if (processStep_ == 0)
			{
				if (dialog_.result_ < 0)
				{
					return Pop();
				}
				dialog_.takeData_ = dialog_.result_ == 0;
				processStep_ = 1;
				th_ = new java.lang.JThread(this);
				th_.Start();
				return true;
			}
			if (th_ != null)
			{
				return true;
			}
			if (threadState_ != 3)
			{
				RecordStore.WriteRecord(0, 0, new byte[0]);
			}
			app_.Start();
			if (threadState_ == 3)
			{
				apdat_.frmGame_.Push(MakeDialog(networkErr_ != null ? networkErr_ : LT("通信に失敗しました")));
			}
			return false;
		}

		// The high score: the player's net battle record as the ranking reads it (d0 marks a ranked player, v0 the
		// net rank, v1 and v2 wins and losses, v8 the BP). A failed send is left for the next one.
		private void SendNetBattleScore()
		{
			game.NetBattleManager net = apdat_.player_.netManager_;
			bririlin.unity.system.GameDataRecord record = new bririlin.unity.system.GameDataRecord(0, true);
			record.Add("d0", 1);
			record.Add("v0", net.netBattleRank_);
			record.Add("v1", net.win_);
			record.Add("v2", net.lose_);
			record.Add("v8", apdat_.player_.GetBririlinPoint());
			try
			{
				system.BririlinService.GetInstance().ConnectGameData(record);
			}
			catch (System.Exception)
			{
			}
		}

		// A code sent earlier and still waiting is checked when the migration screen opens.
		private void InitMigration()
		{
			if (apdat_.sysSave_.ints[29] == 1)
			{
				Push(CreateMigrationState(3));
			}
		}

		// Send (select_ 0) puts this game on the backend and shows its code; a waiting code is cancelled by the
		// send instead. Receive (select_ 1) takes the game of a typed code and starts it.
		private bool ProMigration()
		{
			if (processStep_ == 1)
			{
				return th_ != null || EndMigration();
			}
			ScrollControl(2, 2);
			if (apdat_.IsPushSoftLabel(3))
			{
				return Pop();
			}
			if (!canvas_.CheckKeyPulse(0x100000))
			{
				return true;
			}
			XString code = null;
			if (select_ == 0)
			{
				if (apdat_.sysSave_.ints[29] == 1)
				{
					return Push(CreateMigrationState(2));
				}
				apdat_.SaveGame();
				apdat_.SaveSystem();
			}
			else
			{
				new panel.MainPanel(LT("データコード"), string.Empty, 8).Show(canvas_, delegate (string line)
				{
					code = line == null ? null : new XString(line, "code");
				});
				if (code == null)
				{
					return true;
				}
			}
			processStep_ = 1;
			ThreadStart(select_, code);
			return true;
		}

		private bool EndMigration()
		{
			processStep_ = 0;
			if (threadState_ == 3)
			{
				return Push(MakeDialog(networkErr_ != null ? networkErr_ : LT("通信に失敗しました")));
			}
			if (thMode_ == 0)
			{
				apdat_.sysSave_.strs[8].Set(string.Empty + thResult_);
				apdat_.sysSave_.ints[29] = 1;
				apdat_.SaveSystem();
				return Push(MakeDialog(LT("データコード<br><0>", string.Empty + thResult_)));
			}
			byte[][] records = (byte[][])thResult_;
			for (int i = 0; i < 2; i++)
			{
				if (records[i] != null)
				{
					RecordStore.WriteRecord(0, i, records[i]);
				}
			}
			// The received game starts in place of this one.
			form.app.IApplication.GetCurrentApp().Start();
			return apdat_.frmGame_.Push(MakeDialog(LT("データ移行が完了しました")));
		}
	}
}
