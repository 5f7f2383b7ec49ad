namespace game
{
	public class Character : game.Crew
	{
		public Character(data.CharModel p0, int p1) { }
		public void AddJobMasterBonus(data.Job p0) { throw new System.NotImplementedException(); }
		public int birthJobID_;
		public void Draw(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5) { throw new System.NotImplementedException(); }
		public void Equip(int p0, data.EquipData p1) { throw new System.NotImplementedException(); }
		public int[] equip_;
		public bririlin.unity.secure.XInt exp_;
		public int gender_;
		public string GetAnotherName() { throw new System.NotImplementedException(); }
		public data.EquipData GetEquip(int p0) { throw new System.NotImplementedException(); }
		public int GetFriendMedalCost() { throw new System.NotImplementedException(); }
		public int GetHeavyFukidashi() { throw new System.NotImplementedException(); }
		public data.Job GetJob() { throw new System.NotImplementedException(); }
		public string GetJobExplain() { throw new System.NotImplementedException(); }
		public string GetJobName() { throw new System.NotImplementedException(); }
		public int GetOldCrewCost() { throw new System.NotImplementedException(); }
		public long GetPrizeFriendPrice() { throw new System.NotImplementedException(); }
		public int GetPrizePrice() { throw new System.NotImplementedException(); }
		public long GetReaderLv() { throw new System.NotImplementedException(); }
		public data.Skill GetSetSkill(int p0) { throw new System.NotImplementedException(); }
		public data.Skill GetSkill(int p0) { throw new System.NotImplementedException(); }
		public int GetSkillEmptySlot(int p0) { throw new System.NotImplementedException(); }
		public bool IsAllMasterJob() { throw new System.NotImplementedException(); }
		public bool IsJobLvMax() { throw new System.NotImplementedException(); }
		public sbyte isNetBattler_;
		public int jobID_;
		public bririlin.unity.secure.XInt lv_;
		public java.util.Vector masterJob_;
		public int modelID_;
		public int[] netBattleAddParam_;
		public string netBattleTeamName_;
		public data.EquipData[] netEquip_;
		public bririlin.unity.secure.XInt racialLv_;
		public void SetName(string p0) { throw new System.NotImplementedException(); }
		public java.util.Vector skill_;
	}
}
