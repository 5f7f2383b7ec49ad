namespace system
{
	public class BririlinService
	{
		public bool CheckAppliVersion() { throw new System.NotImplementedException(); }
		public bririlin.unity.system.GameDataRecord ConnectGameData(bririlin.unity.system.GameDataRecord p0) { throw new System.NotImplementedException(); }
		public bririlin.unity.system.GameDataRecord[][] ConnectGameDataRanking(string p0, string p1, string p2, string p3, string p4, bool p5, string p6) { throw new System.NotImplementedException(); }
		public void ConnectLogin(bool p0, bool p1) { throw new System.NotImplementedException(); }
		public int ConnectMigrationCancel(string p0) { throw new System.NotImplementedException(); }
		public void ConnectMigrationComplete(string p0) { throw new System.NotImplementedException(); }
		public byte[] ConnectMigrationRead(string p0) { throw new System.NotImplementedException(); }
		public int ConnectMigrationStart(byte[] p0) { throw new System.NotImplementedException(); }
		public int ConnectMigrationState(string p0) { throw new System.NotImplementedException(); }
		public int GetCheatCount() { throw new System.NotImplementedException(); }
		public string GetFriendId() { throw new System.NotImplementedException(); }
		public static system.BririlinService GetInstance() { throw new System.NotImplementedException(); }
		public string GetPackageId() { throw new System.NotImplementedException(); }
		public bool IsLogin() { throw new System.NotImplementedException(); }
		public void NewGame(bool p0) { throw new System.NotImplementedException(); }
		public void ResetCheatCount() { throw new System.NotImplementedException(); }
	}
}
