using bririlin.unity.secure;
using bririlin.unity.ui;
using data;
using form;
using java.util;

namespace game
{
	public class Character : Crew
	{
		public const int EQUIP_NUM = 4;
		public const int SKILL_SLOT = 4;
		// Balloon shown while the job cannot carry the equipment.
		public const int FUKIDASHI_HEAVY = 32;

		public CharModel model_;
		// Index of the model in AppData.charList_, -1 for a model made by CreateChar.
		public int modelID_;
		public int jobID_;
		public int birthJobID_;
		public int gender_;
		public XInt racialLv_ = new XInt(0, "racialLv");
		// Equipment ids per slot, -1 when empty.
		public int[] equip_ = { -1, -1, -1, -1 };
		// Skill ids (int) into AppData.skillList_.
		public Vector skill_ = new Vector();
		// Job ids (int) mastered.
		public Vector masterJob_ = new Vector();
		public sbyte isNetBattler_;
		public int[] netBattleAddParam_;
		public string netBattleTeamName_;
		public EquipData[] netEquip_;

		public Character(CharModel model, int lv)
		{
			type_ = 0;
			model_ = model;
			modelID_ = System.Array.IndexOf(MyFormBase.apdat_.charList_, model);
			jobID_ = model.jobID_;
			gender_ = model.gender_;
			lv_.Set(lv);
			exp_.Set(GetLvExp(lv).Get());
		}

		public override void Draw(Graphics g, int x, int y, int dir, int seb, int frame)
		{
			CharModel.Draw(g, x, y, seb, frame, gender_, equip_[0], equip_[1], GetJob(), dir);
		}

		public string GetAnotherName()
		{
			return model_.anotherName_;
		}

		public Job GetJob()
		{
			return MyFormBase.apdat_.jobList_[jobID_];
		}

		public override string GetJobName()
		{
			return GetJob().name_;
		}

		public string GetJobExplain()
		{
			return GetJob().explain_;
		}

		public EquipData GetEquip(int slot)
		{
			if (slot < 0 || equip_.Length <= slot || equip_[slot] < 0)
			{
				return null;
			}
			return MyFormBase.apdat_.equipList_[equip_[slot]];
		}

		public void Equip(int slot, EquipData equip)
		{
			if (slot < 0 || equip_.Length <= slot)
			{
				return;
			}
			equip_[slot] = equip == null ? -1 : equip.id_;
		}

		public override XInt GetParam(int no)
		{
			int value = base.GetParam(no).Get();
			for (int i = 0; i < equip_.Length; i++)
			{
				EquipData equip = GetEquip(i);
				if (equip != null)
				{
					value += equip.GetParam(no, GetJob(), this);
				}
			}
			return (XInt)value;
		}

		public Skill GetSkill(int index)
		{
			return MyFormBase.apdat_.skillList_[(int)skill_.ElementAt(index)];
		}

		// The learnt skill of the type, or null.
		public Skill GetSetSkill(int type)
		{
			for (int i = 0; i < skill_.Size(); i++)
			{
				Skill skill = GetSkill(i);
				if (skill.type_ == type)
				{
					return skill;
				}
			}
			return null;
		}

		// Slots left free, leaving out the skill at skipIndex (-1 leaves out none).
		public int GetSkillEmptySlot(int skipIndex)
		{
			int used = 0;
			for (int i = 0; i < skill_.Size(); i++)
			{
				if (i != skipIndex)
				{
					used += GetSkill(i).cost_;
				}
			}
			return used < SKILL_SLOT ? SKILL_SLOT - used : 0;
		}

		public int GetHeavyFukidashi()
		{
			for (int i = 0; i < equip_.Length; i++)
			{
				EquipData equip = GetEquip(i);
				if (equip != null && !GetJob().CheckWeight(equip, this))
				{
					return FUKIDASHI_HEAVY;
				}
			}
			return -1;
		}

		public void AddJobMasterBonus(Job job)
		{
			int id = System.Array.IndexOf(MyFormBase.apdat_.jobList_, job);
			if (id != -1 && masterJob_.IndexOf(id) == -1)
			{
				masterJob_.AddElement(id);
			}
		}

		public bool IsAllMasterJob()
		{
			return MyFormBase.apdat_.jobList_.Length <= masterJob_.Size();
		}

		// The current job is mastered.
		public bool IsJobLvMax()
		{
			return masterJob_.IndexOf(jobID_) != -1;
		}

		// Leader level: one plus the jobs mastered.
		public long GetReaderLv()
		{
			return 1 + masterJob_.Size();
		}

		// Bounty paid for the crew as a prisoner.
		public int GetPrizePrice()
		{
			return (int)lv_ * 100 * (1 + masterJob_.Size());
		}

		// Money to win the prisoner over as crew.
		public long GetPrizeFriendPrice()
		{
			return GetPrizePrice() * 2L;
		}

		// Medals asked on top of the money: one per job mastered.
		public int GetFriendMedalCost()
		{
			return masterJob_.Size();
		}

		// Medals to take back a crew that left.
		public int GetOldCrewCost()
		{
			return 1 + (int)lv_ / 10;
		}
	}
}
