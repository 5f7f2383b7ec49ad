namespace data
{
	public class EquipData : data.BaseDataExt
	{
		public int class_;
		public static string[] classList;
		public void DrawIcon(bririlin.unity.ui.Graphics p0, int p1, int p2, bool p3) { throw new System.NotImplementedException(); }
		public int find_;
		public long GetLv() { throw new System.NotImplementedException(); }
		public int GetNum() { throw new System.NotImplementedException(); }
		public int GetParam(int p0, data.Job p1, game.Crew p2) { throw new System.NotImplementedException(); }
		public string GetShieldDamageCutRatioText() { throw new System.NotImplementedException(); }
		public string GetShieldExplain() { throw new System.NotImplementedException(); }
		public static string GetWeaponTypeExplain(int p0) { throw new System.NotImplementedException(); }
		public int id_;
		public string name_;
		public int weight_;
		public const int WEIGHT_HEAVY = 9089;
		public const int WEIGHT_LIGHT = 9088;
	}
}
