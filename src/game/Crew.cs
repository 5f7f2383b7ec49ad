/*
 * Abstract base for crew members: level and exp on a square curve, six parameters grown by level
 * plus the player's shared bonus, and per-knowledge exp and levels. Subclasses supply drawing and
 * the job name.
 */
using bririlin.unity.secure;
using bririlin.unity.ui;
using form;

namespace game
{
	public abstract class Crew
	{
		// type_: 0 a Character, 1 a Monster.
		public const int PARAM_NUM = 6;
		public const int KNOW_LV_MAX = 20;
		public const int KNOW_EXP_NEXT = 100;
		// Parameters 0 HP and 1 SP, then attack, defence, speed, luck: base + level x growth.
		static readonly int[] PARAM_BASE = { 30, 10, 5, 5, 5, 5 };
		static readonly int[] PARAM_GROW = { 8, 3, 2, 2, 2, 2 };

		public int type_;
		public string name_;
		public XInt lv_ = new XInt(1, "lv");
		public XInt exp_ = new XInt(0, "exp");
		public XInt battleHP_ = new XInt(0, "battleHP");
		public XInt battleSP_ = new XInt(0, "battleSP");
		public XInt[] knowExp_;
		public XInt[] knowLv_;
		public Human human_;

		protected Crew()
		{
			// One knowledge slot per entry of AppData.KNOW_STR_LIST, none when it is null, so
			// every knowledge index must stay below that length.
			int n = main.AppData.KNOW_STR_LIST == null ? 0 : main.AppData.KNOW_STR_LIST.Length;
			knowExp_ = new XInt[n];
			knowLv_ = new XInt[n];
			for (int i = 0; i < n; i++)
			{
				knowExp_[i] = new XInt(0, "knowExp");
				knowLv_[i] = new XInt(0, "knowLv");
			}
		}

		public abstract void Draw(Graphics g, int x, int y, int dir, int seb, int frame);

		public abstract string GetJobName();

		public string GetName()
		{
			return name_;
		}

		public void SetName(string name)
		{
			name_ = name;
		}

		public int GetLv()
		{
			return (int)lv_;
		}

		public virtual int GetLvMax()
		{
			return 99;
		}

		public bool IsLvMax()
		{
			return GetLvMax() <= (int)lv_;
		}

		// Total exp at which a level starts: level 1 at 0, 2 at 10, 3 at 40.
		public XInt GetLvExp(int lv)
		{
			return (XInt)((lv - 1) * (lv - 1) * 10);
		}

		public long GetNextExp()
		{
			if (IsLvMax())
			{
				return 0;
			}
			// Exp still needed: at level 2 with 15 exp, level 3 starts at 40, so 25 remain.
			return (int)GetLvExp((int)lv_ + 1) - (int)exp_;
		}

		// Percent of the way through the current level.
		public int GetNextExpRatio()
		{
			if (IsLvMax())
			{
				return 100;
			}
			int from = (int)GetLvExp((int)lv_);
			int to = (int)GetLvExp((int)lv_ + 1);
			// At level 2 with 25 exp the level spans 10 to 40, giving 15 x 100 / 30 = 50.
			return ((int)exp_ - from) * 100 / (to - from);
		}

		public virtual XInt GetParam(int no)
		{
			// At level 10, attack (no 2) is 5 + 10 x 2 = 25 plus the player's paramAdd_[2], shared
			// by every crew.
			return (XInt)(PARAM_BASE[no] + (int)lv_ * PARAM_GROW[no] + MyFormBase.apdat_.player_.paramAdd_[no].Get());
		}

		public bool IsDead()
		{
			return (int)battleHP_ <= 0;
		}

		public bool IsKnowLvMax(int no)
		{
			return KNOW_LV_MAX <= (int)knowLv_[no];
		}

		// Each knowledge at its top level opens one more job.
		public int GetJobChangeNum()
		{
			int num = 0;
			for (int i = 0; i < knowLv_.Length; i++)
			{
				if (IsKnowLvMax(i))
				{
					num++;
				}
			}
			return num;
		}

		public void DrawKnowMater(Graphics g, int no, int x, int y)
		{
			// Below the top level the meter shows exp as a percent of KNOW_EXP_NEXT; at the top it
			// is full.
			int ratio = IsKnowLvMax(no) ? 100 : (int)knowExp_[no] * 100 / KNOW_EXP_NEXT;
			ext.util.Lib.DrawMater(g, MyFormBase.apdat_.resWindow_, 8, x, y, ratio);
		}
	}
}
