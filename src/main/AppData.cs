namespace main
{
	public class AppData
	{
		public void AddEffect(int p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void AddMedal(int p0, int p1, int[] p2) { throw new System.NotImplementedException(); }
		public void AddPopup(string p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public void AddPopup(string p0) { throw new System.NotImplementedException(); }
		public bool AutoSave() { throw new System.NotImplementedException(); }
		public void AutoSave(form.SubForm p0) { throw new System.NotImplementedException(); }
		public bririlin.unity.secure.XInt ban_;
		public static int[] BGM;
		public data.Campaign[] campaignList_;
		public System.Collections.Generic.List<data.CampaignLog> campaignLog_;
		public data.CharModel[] charList_;
		public game.City[] cityList_;
		public static long Clamp(long p0, int p1, int p2) { throw new System.NotImplementedException(); }
		public const int COLOR_COMMAND_BG = 9129;
		public const int COLOR_COMMAND_TEXT = 9130;
		public const int COLOR_FONT_BLACK = 9131;
		public const int COLOR_FONT_GRAY = 9132;
		public const int COLOR_FONT_RED = 9133;
		public const int COLOR_RULED_LINE = 9135;
		public const int COLOR_SELECT_BG = 9136;
		public const int COLOR_SELECT_TEXT = 9137;
		public static string CommaSeparate(long p0) { throw new System.NotImplementedException(); }
		public data.CourseData[] courseDataList_;
		public void DrawEffect(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public static void DrawKnowIcon(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawNumImage(bririlin.unity.ui.Graphics p0, int p1, long p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public void DrawNumImage(bririlin.unity.ui.Graphics p0, int p1, long p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawNumImage(bririlin.unity.ui.Graphics p0, int p1, string p2, int p3, int p4, int p5, int p6) { throw new System.NotImplementedException(); }
		public void DrawSubBox(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4) { throw new System.NotImplementedException(); }
		public void DrawSubscriptionAd(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3) { throw new System.NotImplementedException(); }
		public void DrawVerticalScroll(bririlin.unity.ui.Graphics p0, int p1, int p2, int p3, int p4, int p5, int p6, int p7) { throw new System.NotImplementedException(); }
		public data.EnemyModel[] enemyModelList_;
		public data.EquipData[] equipList_;
		public game.FixEvent[] eventList_;
		public static string[] eventMsgs_;
		public string[] evMessageList_;
		public form.GameForm frmGame_;
		public data.Balloon[] fukidashiList_;
		public int GetHumanSizeByZhiye(int p0) { throw new System.NotImplementedException(); }
		public static main.AppData GetInstance() { throw new System.NotImplementedException(); }
		public int GetMedal() { throw new System.NotImplementedException(); }
		public java.util.Vector[] humans_;
		public bool IsCheater() { throw new System.NotImplementedException(); }
		public static bool isKO() { throw new System.NotImplementedException(); }
		public bool IsPushSoftLabel(int p0) { throw new System.NotImplementedException(); }
		public bool IsSubscriptionBonus() { throw new System.NotImplementedException(); }
		public bool IsTakeData() { throw new System.NotImplementedException(); }
		public static bool isTH() { throw new System.NotImplementedException(); }
		public bool IsTopForm(form.SubForm p0) { throw new System.NotImplementedException(); }
		public data.ItemElement[] itemElementList_;
		public data.ItemData[] itemList_;
		public data.Job[] jobList_;
		public static string[] KNOW_STR_LIST;
		public game.map.LandArea[] landAreaList_;
		public data.MedalItem[] medalList_;
		public void PlayBgm(int p0) { throw new System.NotImplementedException(); }
		public game.Player player_;
		public void PlaySe(int p0) { throw new System.NotImplementedException(); }
		public data.Prize[] prizeList_;
		public void RemoveAllPopup() { throw new System.NotImplementedException(); }
		public string Replace(string p0, string p1) { throw new System.NotImplementedException(); }
		public bririlin.unity.io.ResourceManager resBody_;
		public bririlin.unity.io.ResourceManager resCom_;
		public bririlin.unity.io.ResourceManager resEnemy_;
		public bririlin.unity.io.ResourceManager resGame_;
		public sound.SoundManager resSound_;
		public bririlin.unity.io.ResourceManager resWindow_;
		public main.SaveData save_;
		public void SaveGame() { throw new System.NotImplementedException(); }
		public long saveLine_;
		public void SaveSystem() { throw new System.NotImplementedException(); }
		public static int[] SE;
		public data.SearchEvent[] searchEventList_;
		public data.ShipInChipModel[] shipInChipModel_;
		public game.Ship[] shipList_;
		public data.Skill[] skillList_;
		public void StartEvent(int p0) { throw new System.NotImplementedException(); }
		public data.ItemData[] sugorokuItem_;
		public main.SaveData sysSave_;
		public object[] talkList_;
		public data.Treasure[] treasureList_;
		public data.WharfBlock[] wharfBlockList_;
		public data.WharfHide[] wharfHideList_;
	}
}
