namespace Assets.MonkeyScript
{
	public class MonkeyGameLog
	{
		public static int DuihuanmaGet { get; set; }
		public static void SendGameADData(string p0, int p1) { throw new System.NotImplementedException(); }
		public static void SendGameSHILIData(string p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public static void SendPlayerCharacterData(int p0, int p1, Assets.MonkeyScript.MonkeyGameLog.CharacterDoType p2, Assets.MonkeyScript.MonkeyGameLog.CharacterGetType p3, string p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public static void SendPlayerCoinData(string p0, string p1, string p2, string p3, string p4) { throw new System.NotImplementedException(); }
		public static void SendPlayerMoney(string p0, string p1, string p2, string p3, string p4, string p5) { throw new System.NotImplementedException(); }
		public static void SendPlayerPetData(string p0, string p1, string p2, string p3, int p4, int p5, int p6, int p7, int p8, int p9) { throw new System.NotImplementedException(); }
		public static void SendPlayerPlayData(string p0) { throw new System.NotImplementedException(); }
		public enum CharacterGetType
		{
			debug,
			none,
		}
		public enum CharacterDoType
		{
			get,
		}
	}
}
