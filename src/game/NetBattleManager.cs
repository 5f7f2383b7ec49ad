using bririlin.unity.ui;
using form;
using main;

namespace game
{
	public class NetBattleManager
	{
		// Net battle wins that raise the net rank.
		public const int RANK_UP_EXP = 3;
		public int netBattleRank_ = 1;
		public int netBattleExp_;
		// Start of the next bonus week, in seconds.
		public long nextWeekMonday_;
		// Cell of the net battle point on the land map, -1 when there is none.
		public int[] netBattlePos_ = { -1, -1 };
		public int win_;
		public int lose_;

		public int[] GetNetBattlePos()
		{
			return netBattlePos_;
		}

		public int GetTotalWin()
		{
			return win_;
		}

		public int GetTotalLose()
		{
			return lose_;
		}

		public long GetTotalBattleNum()
		{
			return win_ + lose_;
		}

		// Each bonus is an int[] {kind, id, num}: kind 0 points of type id, 1 items, 2 equipment, 3 id in money.
		public void AddBonus(object[] bonus)
		{
			AppData apdat = MyFormBase.apdat_;
			for (int i = 0; i < bonus.Length; i++)
			{
				int[] gain = (int[])bonus[i];
				if (gain[0] == 0)
				{
					apdat.player_.AddResearchPoint(0, gain[1], gain[2]);
				}
				else if (gain[0] == 1)
				{
					apdat.itemList_[gain[1]].Add(gain[2]);
				}
				else if (gain[0] == 2)
				{
					apdat.equipList_[gain[1]].Add(gain[2]);
				}
				else if (gain[0] == 3)
				{
					apdat.player_.AddMoney(0, gain[1]);
				}
			}
		}

		// One line per bonus, a new line every 10 frames.
		public void DrawBonus(Graphics g, object[] bonus, int x, int y, int frame)
		{
			AppData apdat = MyFormBase.apdat_;
			for (int i = 0; i < bonus.Length && i <= frame / 10; i++)
			{
				int[] gain = (int[])bonus[i];
				string text = string.Empty;
				if (gain[0] == 0)
				{
					text = Player.GetPointName(gain[1]) + MyFormBase.LT(" ｢<0>個｣ ゲット", gain[2]);
				}
				else if (gain[0] == 1)
				{
					text = MyFormBase.LT(" ｢<0> <1>個｣ ゲット", apdat.itemList_[gain[1]].name_ + "\t" + gain[2]);
				}
				else if (gain[0] == 2)
				{
					text = MyFormBase.LT("装備 ｢<0> <1>個｣ ゲット", apdat.equipList_[gain[1]].name_ + "\t" + gain[2]);
				}
				else if (gain[0] == 3)
				{
					text = MyFormBase.LT("お金 ｢<0>G｣ ゲット", AppData.CommaSeparate(gain[1]));
				}
				g.DrawString(text, x, y + i * 16, 2);
			}
		}
	}
}
