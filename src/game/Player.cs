namespace game
{
	public class Player
	{
		public bool AddAnalyzeItem(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void AddBririlinPoint(int p0) { throw new System.NotImplementedException(); }
		public void AddDebugTime(int p0) { throw new System.NotImplementedException(); }
		public void AddEffectChipParamUp(game.map.ShipInMap p0, int p1) { throw new System.NotImplementedException(); }
		public void AddFarmMonster(game.Monster p0, int p1) { throw new System.NotImplementedException(); }
		public void AddMoney(int p0, long p1) { throw new System.NotImplementedException(); }
		public void AddResearchPoint(int p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void AddStaminaExAdd(int p0) { throw new System.NotImplementedException(); }
		public bool AddWarehouseEgg(game.Egg p0) { throw new System.NotImplementedException(); }
		public void AddWharfCrew(game.Crew p0) { throw new System.NotImplementedException(); }
		public form.SubForm CheckChangeEventArea() { throw new System.NotImplementedException(); }
		public bool CheckWeeklyBonus(int p0) { throw new System.NotImplementedException(); }
		public bool CheerBattleEnable() { throw new System.NotImplementedException(); }
		public static form.SubForm CreateLowCostDialog(int p0, int p1) { throw new System.NotImplementedException(); }
		public game.PlayerShip currentShip_;
		public object dice_;
		public void EventFlagOff(int p0) { throw new System.NotImplementedException(); }
		public void EventFlagOn(int p0) { throw new System.NotImplementedException(); }
		public java.util.Vector<object[]> farmMonsters_;
		public java.util.Vector<data.Campaign> GetActiveCampaign() { throw new System.NotImplementedException(); }
		public long GetAnalysisUp() { throw new System.NotImplementedException(); }
		public int GetBattleMonsterNum() { throw new System.NotImplementedException(); }
		public int GetBririlinPoint() { throw new System.NotImplementedException(); }
		public java.util.Vector<game.Cheer> GetCheerCommand() { throw new System.NotImplementedException(); }
		public int GetCrewMax() { throw new System.NotImplementedException(); }
		public int GetCrewNum() { throw new System.NotImplementedException(); }
		public game.map.MapBase GetCurrentMap() { throw new System.NotImplementedException(); }
		public int[] GetCursor() { throw new System.NotImplementedException(); }
		public int GetFarmMax() { throw new System.NotImplementedException(); }
		public int GetFarmMonsterAllNum() { throw new System.NotImplementedException(); }
		public int GetFarmMonsterLev() { throw new System.NotImplementedException(); }
		public int GetFarmMonsterNum2(int p0) { throw new System.NotImplementedException(); }
		public int GetFarmMonsterTypeLev(int p0) { throw new System.NotImplementedException(); }
		public static string GetLowCostText(int p0) { throw new System.NotImplementedException(); }
		public long GetMoney() { throw new System.NotImplementedException(); }
		public long GetNextDay4HourSec(int p0) { throw new System.NotImplementedException(); }
		public static string GetPointName(int p0) { throw new System.NotImplementedException(); }
		public int GetPrisonCrewNum() { throw new System.NotImplementedException(); }
		public int GetResearchPoint(int p0) { throw new System.NotImplementedException(); }
		public int GetResearchPointMax(int p0) { throw new System.NotImplementedException(); }
		public java.util.Vector GetSearceForce(bool p0) { throw new System.NotImplementedException(); }
		public static int GetServerTime() { throw new System.NotImplementedException(); }
		public bool getServerTime_;
		public int GetStamina() { throw new System.NotImplementedException(); }
		public int GetStaminaMax() { throw new System.NotImplementedException(); }
		public int GetStaminaRank() { throw new System.NotImplementedException(); }
		public long GetTime() { throw new System.NotImplementedException(); }
		public int GetWorldPow() { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt highSpeedEnable_;
		public bririlin.unity.secure.XInt highSpeedTime_;
		public bool IsCheerBattle() { throw new System.NotImplementedException(); }
		public bool IsCrewAddCheck() { throw new System.NotImplementedException(); }
		public bool IsMonsterEnable() { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt loginTime_;
		public int[] MapIndexOf(game.map.MapBase p0) { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt medalBank_;
		public game.NetBattleManager netManager_;
		public bririlin.unity.secure.XInt[] paramAdd_;
		public int prizonCrewMax_;
		public void RefreshServerInfo(int p0) { throw new System.NotImplementedException(); }
		public void RefreshWeeklyBonus() { throw new System.NotImplementedException(); }
		public string saveName_;
		public game.SearchCourse searchCourse_;
		public void SetCursor(int p0, int p1) { throw new System.NotImplementedException(); }
		public void SetMyRoom(game.Human p0) { throw new System.NotImplementedException(); }
		public void SetShipStorey(int p0) { throw new System.NotImplementedException(); }
		public void SetStaminaRank(int p0) { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt shipAddSpeed_;
		public bririlin.unity.secure.XInt shipExtensionReserveNum_;
		public bririlin.unity.secure.XInt smithCountExp_;
		public bririlin.unity.secure.XInt sugorokuSetNum_;
		public game.SurveyCourse surveyCourse_;
		public java.util.Vector takeCrews_;
		public void UpdataMapInfo() { throw new System.NotImplementedException(); }
		public void UpdateRealTimeData(int p0, bool p1) { throw new System.NotImplementedException(); }
		public void UseStamina(int p0) { throw new System.NotImplementedException(); }
		public java.util.Vector<data.WeeklyBonus> weeklyBonusList_;
		public game.map.WharfArea wharf_;
		public bririlin.unity.secure.XInt worldPow_;
	}
}
