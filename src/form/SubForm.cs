/*
 * Holds the state, static tables and helpers for a form that subclasses MyFormBase with base
 * argument 4 and can run as a JRunnable. The constructors and the MakeWait and MakeEvent factories
 * set its type, position and selection, and every path leaves untilActiveHide_ true. Static arrays
 * hold menu labels, settings tables indexed by the CONFIG_ constants, and colour tables built with
 * Graphics.GetColorOfRGB. DarkFadePro moves the fade state forward each time it is called, and
 * DarkFadeDraw paints from that state, so the two must be called together for the fade to
 * progress. OnClick sends a one-shot HTTP request that reports a button click.
 */
namespace form
{
	using System;
	using java.lang;
	using bririlin.unity.native;
	using Debug = UnityEngine.Debug;
    
    public partial class SubForm : MyFormBase, JRunnable
	{
	    /// <summary>
	    /// Leaves type_ and select_ at whatever defaults they already hold, unlike the other two
	    /// constructors, and only turns on untilActiveHide_.
	    /// </summary>
	    public SubForm() : base(4)
		{
			this.untilActiveHide_ = true;
		}

	    /// <summary>
	    /// Sets the form type and resets the selection to the first entry, keeping the position at
	    /// its defaults.
	    /// </summary>
	    public SubForm(int type) : base(4)
		{
			this.type_ = type;
			this.select_ = 0;
			this.untilActiveHide_ = true;
		}

	    /// <summary>
	    /// Same as the type-only constructor, but also places the form at x, y.
	    /// </summary>
	    public SubForm(int type, int x, int y) : base(4)
		{
			this.type_ = type;
			this.x_ = x;
			this.y_ = y;
			this.select_ = 0;
			this.untilActiveHide_ = true;
		}

	    /// <summary>
	    /// Table of four-int rows with one row per index; each row written as new int[4] is all
	    /// zeros. Callers must index within the row count, and each row must keep exactly four
	    /// entries so that readers can take any of indices 0 to 3.
	    /// </summary>
	    private static readonly int[][] configData_ = new int[][]{new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            7,
            3,
            0,
            1},
            new int[4],
            new int[]{
            0,
            3,
            13,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            0,
            13,
            0},
            new int[]{
            0,
            0,
            13,
            0},
            new int[4],
            new int[4],
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            1},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            14,
            3,
            0,
            0},
            new int[]{
            19,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            15,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            1},
            new int[]{
            0,
            3,
            0,
            1},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            7,
            3,
            0,
            1},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            3,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            15,
            3,
            0,
            0},
            new int[]{
            19,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            34,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            21,
            8,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            19,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            19,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            19,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            51,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            19,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            19,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            19,
            3,
            0,
            0},
            new int[4],
            new int[]{
            19,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            0,
            3,
            0,
            0},
            new int[]{
            54,
            3,
            0,
            0},
            new int[4],
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[]{
            0,
            3,
            0,
            0},
            new int[4],
            new int[4],
            new int[4],
            new int[]{
            0,
            3,
            0,
            0}};
		
	    /// <summary>
	    /// Two button labels in one string, separated by a tab character.
	    /// </summary>
	    public static string BUTTONSTR_HAI_IIE = "はい\tいいえ";
		
	    /// <summary>
	    /// Static label list; the entries are plain literals, so translation, if any, happens where
	    /// they are used.
	    /// </summary>
	    private static readonly string[] MENU_STR = new string[]{
            "続きから",
            "最初から",
            "削除する",
            "仲間一覧",
            "戦闘編成",
            "別れる",
            "装備変更",
            "強さを見る",
            "ﾁｰﾑから外す"};
		
	    /// <summary>
	    /// Each XInt starts at 0 and is given its own name string; keep the names distinct when
	    /// adding more values.
	    /// </summary>
	    public bririlin.unity.secure.XInt value1_ = new bririlin.unity.secure.XInt(0, "subValue1");
		
	    public bririlin.unity.secure.XInt value2_ = new bririlin.unity.secure.XInt(0, "subValue2");
		
	    public bririlin.unity.secure.XInt value3_ = new bririlin.unity.secure.XInt(0, "subValue3");
		
	    public bririlin.unity.secure.XInt value4_ = new bririlin.unity.secure.XInt(0, "subValue4");
		
	    public bririlin.unity.secure.XInt value5_ = new bririlin.unity.secure.XInt(0, "subValue5");
		
	    public bririlin.unity.secure.XInt value6_ = new bririlin.unity.secure.XInt(0, "subValue6");
		
	    public bririlin.unity.secure.XInt value7_ = new bririlin.unity.secure.XInt(0, "subValue7");
		
	    public bririlin.unity.secure.XInt value8_ = new bririlin.unity.secure.XInt(0, "subValue8");
		
	    public bririlin.unity.secure.XInt value9_ = new bririlin.unity.secure.XInt(0, "subValue9");
		
	    public bririlin.unity.secure.XInt value10_ = new bririlin.unity.secure.XInt(0, "subValue10");
		
	    public bririlin.unity.secure.XInt value11_ = new bririlin.unity.secure.XInt(0, "subValue11");
		
	    /// <summary>
	    /// Starts at -1 and is part of the ToString output, so -1 shows up there until something
	    /// sets it.
	    /// </summary>
	    public int errLine_ = -1;
		
	    public int dialogId_ = -1;
		
	    public bririlin.unity.secure.XInt arg1_ = new bririlin.unity.secure.XInt(0, "svarg1_");
		
	    public bririlin.unity.secure.XInt arg2_ = new bririlin.unity.secure.XInt(0, "svarg2_");
		
	    public bririlin.unity.secure.XInt arg3_ = new bririlin.unity.secure.XInt(0, "svarg3_");
		
	    /// <summary>
	    /// Read as the wait length for forms built by MakeWait, which assigns it right after
	    /// construction.
	    /// </summary>
	    public bririlin.unity.secure.XInt wait_ = new bririlin.unity.secure.XInt(0, "svarg4_");
		
	    public bririlin.unity.secure.XInt waitArg_ = new bririlin.unity.secure.XInt(0, "svarg5_");

		public bool backAlpha_ = true;

	    /// <summary>
	    /// Static, so the value is shared by every SubForm instance rather than kept per form.
	    /// </summary>
	    private static int oldType_ = -1;
		
	    /// <summary>
	    /// Static like oldType_, and also starts at -1.
	    /// </summary>
	    private static int oldProcessStep_ = -1;

		private java.util.JDate date_ = new java.util.JDate();
		
	    private int oldFocus_ = -1;
		
	    /// <summary>
	    /// Labels are passed through Language.TranslateText once, when each instance is
	    /// constructed, not each time they are drawn.
	    /// </summary>
	    private string[] CREW_SORT_LIST = new string[]{
            bririlin.unity.util.Language.TranslateText("レベル順", true),
            bririlin.unity.util.Language.TranslateText("才能順", true),
            bririlin.unity.util.Language.TranslateText("戦闘力順", true),
            bririlin.unity.util.Language.TranslateText("職業順", true)};
		
	    private string[] itemListTab_ = new string[]{
            bririlin.unity.util.Language.TranslateText("装備", true),
            bririlin.unity.util.Language.TranslateText("ｱｲﾃﾑ", true),
            bririlin.unity.util.Language.TranslateText("ﾊﾟﾜｰｱｯﾌﾟ", true)};
		
	    private sbyte isBase_ = 1;
		
	    /// <summary>
	    /// Translated template with placeholders &lt;0&gt; and &lt;1&gt; and a &lt;br&gt; line
	    /// break; the placeholders must be filled in by whoever shows it.
	    /// </summary>
	    private string BASE_DIALOG_TEXT = bririlin.unity.util.Language.TranslateText("<0>Ｇで引き渡し<br>勢力が<1>人増えた", true);
		
	    /// <summary>
	    /// Starts at 2, wrapped in XInt like the other counters and named separately.
	    /// </summary>
	    private bririlin.unity.secure.XInt REMOVE_BUILD_COST = new bririlin.unity.secure.XInt(2, "subRemoveBuildc");

		public global::java.util.Vector script_ = new global::java.util.Vector();
		
	    private string[] CANNON_COMMAND_LIST = new string[]{
            bririlin.unity.util.Language.TranslateText("装備する", true),
            bririlin.unity.util.Language.TranslateText("間隔強化", true),
            bririlin.unity.util.Language.TranslateText("威力強化", true),
            bririlin.unity.util.Language.TranslateText("装填強化", true)};

		/// <summary>
		/// Starts at -1.
		/// </summary>
		public int cheerCommandReserve_ = -1;

		/// <summary>
		/// Each row is a label, a JInteger and an int array. Several rows share the same JInteger
		/// and differ only in the array: the rows holding 29 carry 2, 1 and 0 (new int[1] is {0}),
		/// and the two rows holding 15 carry 0 and 2. Rows may therefore not be told apart by the
		/// JInteger alone.
		/// </summary>
		private static readonly object[][] SUB_MENU = new object[][]{new object[]
            {
                "セーブ", 
                new JInteger(6), 
                new int[1]}, new object[]
            {
                "遊び方", 
                new JInteger(-11), 
                new int[1]}, new object[]
            {
                "解析ログ", 
                new JInteger(-5), 
                new int[1]}, new object[]
            {
                "懸賞金リスト", 
                new JInteger(-1), 
                new int[1]}, new object[]
            {
                "船の情報", 
                new JInteger(67), 
                new int[1]}, new object[]
            {
                "設定を変更", 
                new JInteger(4), 
                new int[1]}, new object[]
            {
                "師匠メンバー", 
                new JInteger(-1), 
                new int[1]}, new object[]
            {
                "確保者ﾘｽﾄ", 
                new JInteger(38), 
                new int[1]}, new object[]
            {
                "施設一覧", 
                new JInteger(-1), 
                new int[1]}, new object[]
            {
                "ゲーム終了", 
                new JInteger(-2), 
                new int[1]}, new object[]
            {
                "タイトルへ", 
                new JInteger(-3), 
                new int[1]}, new object[]
            {
                "戦闘メンバー", 
                new JInteger(17), 
                new int[1]}, new object[]
            {
                "仲間リスト", 
                new JInteger(15), 
                new int[1]}, new object[]
            {
                "パワーアップ", 
                new JInteger(29), 
                new int[]
                {
                    2}}, new object[]
            {
                "装備を変える", 
                new JInteger(16), 
                new int[1]}, new object[]
            {
                "おわかれする", 
                new JInteger(15), 
                new int[]
                {
                    2}}, new object[]
            {
                "入手した秘宝", 
                new JInteger(33), 
                new int[1]}, new object[]
            {
                "アイテムをみる", 
                new JInteger(29), 
                new int[]
                {
                    1}}, new object[]
            {
                "装備品をみる", 
                new JInteger(29), 
                new int[1]}, new object[]
            {
                "メダルをゲット", 
                new JInteger(45), 
                new int[1]}, new object[]
            {
                "オススメショップ", 
                new JInteger(-4), 
                new int[1]}, new object[]
            {
                "ごほうび条件", 
                new JInteger(-6), 
                new int[1]}, new object[]
            {
                "島情報", 
                new JInteger(20), 
                new int[1]}, new object[]
            {
                "号令", 
                new JInteger(86), 
                new int[1]}, new object[]
            {
                "フレンド", 
                new JInteger(-7), 
                new int[1]}, new object[]
            {
                "育てたﾓﾝｽﾀｰ図鑑", 
                new JInteger(96), 
                new int[1]}, new object[]
            {
                "ﾒﾀﾞﾙ購入履歴", 
                new JInteger(123), 
                new int[1]}, new object[]
            {
                "キャンペーン", 
                new JInteger(101), 
                new int[1]}, new object[]
            {
                "更新情報", 
                new JInteger(121), 
                new int[1]}, new object[]
            {
                "旧ﾁｬｯﾄ 終了予定", 
                new JInteger(-8), 
                new int[1]}, new object[]
            {
                "フレンド募集チャット", 
                new JInteger(-9), 
                new int[1]}, new object[]
            {
                "メダルを獲得", 
                new JInteger(-10), 
                new int[1]}, new object[]
            {
                "兑换码", 
                new JInteger(-18), 
                new int[1]}, new object[]
			{
				"注销账号", 
				new JInteger(-19), 
				new int[1]}};

		/// <summary>
		/// Each row is a label and four ints; the third int runs 0 to 5 and matches the row's own
		/// index, so reordering rows breaks that match.
		/// </summary>
		private static readonly object[][] MAIN_MENU_LIST = new object[][]{new object[]
            {
                "建築", 
                new int[]
                {
                    14, 
                    1, 
                    0, 
                    0}}, new object[]
            {
                "島内", 
                new int[]
                {
                    21, 
                    1, 
                    1, 
                    0}}, new object[]
            {
                "ｼｽﾃﾑ", 
                new int[]
                {
                    0, 
                    0, 
                    2, 
                    0}}, new object[]
            {
                "地図", 
                new int[]
                {
                    1, 
                    0, 
                    3, 
                    0}}, new object[]
            {
                "仲間", 
                new int[]
                {
                    2, 
                    0, 
                    4, 
                    0}}, new object[]
            {
                "ｱｲﾃﾑ", 
                new int[]
                {
                    3, 
                    0, 
                    5, 
                    0}}};
		
	    /// <summary>
	    /// Each row is a label and a one-element array whose value equals the row index, 0 to 11.
	    /// The same label appears at 8 and 9, so the array value, not the text, identifies the
	    /// command.
	    /// </summary>
	    private static readonly object[][] friendCommand = new object[][]{new object[]
            {
                "装備する", 
                new int[1]}, new object[]
            {
                "スキル変更", 
                new int[]
                {
                    1}}, new object[]
            {
                "ｼﾞｮﾌﾞﾁｪﾝｼﾞ", 
                new int[]
                {
                    2}}, new object[]
            {
                "強さを見る", 
                new int[]
                {
                    3}}, new object[]
            {
                "追跡する", 
                new int[]
                {
                    4}}, new object[]
            {
                "スキルを見る", 
                new int[]
                {
                    5}}, new object[]
            {
                "別れる", 
                new int[]
                {
                    6}}, new object[]
            {
                "チームから外す", 
                new int[]
                {
                    7}}, new object[]
            {
                "パワーアップ", 
                new int[]
                {
                    8}}, new object[]
            {
                "パワーアップ", 
                new int[]
                {
                    9}}, new object[]
            {
                "戦闘設定", 
                new int[]
                {
                    10}}, new object[]
            {
                "船内の役割", 
                new int[]
                {
                    11}}};

		/// <summary>
		/// Two rows of three packed colours each; both rows begin with the same colour and differ
		/// in the other two.
		/// </summary>
		private static readonly int[][] wharfDestColor = new int[][]{new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(212, 193, 182), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 235, 158), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 103, 12)}, new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(212, 193, 182), bririlin.unity.ui.Graphics.GetColorOfRGB(158, 175, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(0, 35, 199)}};
		
	    /// <summary>
	    /// Four-step cycle 0, 1, 0, -1; stepping an index modulo 4 gives a back-and-forth offset of
	    /// one unit.
	    /// </summary>
	    private static readonly int[] waveTable_ = new int[]{0, 1, 0, -1};
		
	    internal bririlin.unity.m3d4.util3d.Vector3D touchCameraSpeed_ = new bririlin.unity.m3d4.util3d.Vector3D();
		
	    internal bririlin.unity.m3d4.util3d.Vector3D touchCameraDecimal_ = new bririlin.unity.m3d4.util3d.Vector3D();
		
	    internal bririlin.unity.util.FastVector touchCameraPoint_ = new bririlin.unity.util.FastVector();
		
	    /// <summary>
	    /// These four scratch values start at int.MaxValue rather than 0.
	    /// </summary>
	    private int drawSlipScrollTmp_ = int.MaxValue;
		
	    private int drawHorizontallScrollTmp_ = int.MaxValue;
		
	    private int _slipScrollUpdateValueTmp_ = int.MaxValue;
		
	    private int _slipScrollUpdateSizeTmp_ = int.MaxValue;

		/// <summary>
		/// Reports a click over HTTP. On the first call ever, the PlayerPrefs key "isclick" is
		/// absent, so the key is created and isclick=0 is sent; every later call, including after a
		/// restart since the key persists, sends isclick=1. The URL is URL_SITECLICK followed by
		/// pid, channel, roleid, buttonid=0 and isclick, in that order. Any exception while
		/// building or sending is logged as a warning and swallowed.
		/// </summary>
		private void OnClick()
		{
			try
			{
				int clicked = 0;
				if (!UnityEngine.PlayerPrefs.HasKey("isclick"))
				{
					UnityEngine.PlayerPrefs.SetInt("isclick", 1);
				}
				else
				{
					clicked = 1;
				}
				// The order here does not match the order of the concatenation below, where pid
				// comes before channel.
				string channelParam = "&channel=" + ThirdPartyPlatform.ChannelId;
				string pidParam = "&pid=" + GameDefines.GAME_ID;
				string roleParam = "&roleid=" + Singleton<Globals>.Instance.MGameDataManager.MActorData.PlayerID;
				string buttonParam = "&buttonid=" + 0;
				string clickParam = "&isclick=" + clicked;
				bririlin.unity.io.Http.Connect(cfg.MyConfig.URL_SITECLICK + pidParam + channelParam + roleParam + buttonParam + clickParam, null, false);
			}
			catch (Exception ex)
			{
				Debug.LogWarning(new object[]
				{
					ex
				});
			}
		}

		/// <summary>
		/// Joins type_, processStep_ and errLine_ with commas; for example, type 3, step 0 and
		/// errLine_ -1 give "SubForm:3,0,-1".
		/// </summary>
		public override string ToString()
		{
			return string.Concat(new object[]
			{
				"SubForm:",
				this.type_,
				",",
				this.processStep_,
				",",
				this.errLine_
			});
		}

		/// <summary>
		/// Static and starts at 0, so the same value is seen by all instances.
		/// </summary>
		private static int DEBUG_STAMINA_MODE = 0;

		private static int skipKeyFrame_ = 0;

		/// <summary>
		/// Only raises forceDraw_; the drawing itself happens wherever that flag is read.
		/// </summary>
		public void ForceDraw()
		{
			this.forceDraw_ = true;
		}

		/// <summary>
		/// Two-phase fade driven once per call. In step 0, darkFadeFrame_ climbs by 1; when it
		/// would pass 6 it is held at 6 and step becomes 1. In step 1 it falls by 1; when it would
		/// drop below 0 it is held at 0 and step becomes 2, after which this method changes
		/// nothing. Starting from frame 0, that is 7 calls to reach step 1 and 7 more to reach step
		/// 2.
		/// </summary>
		private void DarkFadePro()
		{
			if (this.darkFadeStep_ == 0)
			{
				this.darkFadeFrame_++;
				// The return ends this call as soon as the peak is reached, so the first decrement
				// happens on the next call.
				if (6 < this.darkFadeFrame_)
				{
					this.darkFadeFrame_ = 6;
					this.darkFadeStep_ = 1;
					return;
				}
			}
			else if (this.darkFadeStep_ == 1)
			{
				this.darkFadeFrame_--;
				if (this.darkFadeFrame_ < 0)
				{
					this.darkFadeFrame_ = 0;
					this.darkFadeStep_ = 2;
				}
			}
		}

		/// <summary>
		/// Paints the overlay for the current darkFadeFrame_ and draws nothing once darkFadeStep_
		/// is 2 or more. On devices that report weak drawing, it computes an alpha with
		/// Graph.Easing and fills the whole game area in black. Other devices use Lib.FillFade with
		/// the same frame and the value 4.
		/// </summary>
		private void DarkFadeDraw(bririlin.unity.ui.Graphics g)
		{
			if (2 <= this.darkFadeStep_)
			{
				return;
			}
			if (BririlinPlugin.IsWeakDrawDevice())
			{
				int alpha = 0;
				alpha = bririlin.unity.graph.Graph.Easing(0, 255, 4, this.darkFadeFrame_, 0);
				// A zero alpha skips all GL setup, so no empty render pass is issued.
				if (alpha != 0)
				{
					g.PushOrigin(0, 0, false);
					g.PushClip(0f, 0f, view_.GetGameWidth(), view_.GetGameHeight());
					// The origin and clip are pushed before BeginGLRender, and SetRenderMode()
					// with no arguments resets the blend before they are popped, so later drawing
					// does not inherit this mode.
					g.BeginGLRender(true);
					g.SetRenderMode(1, alpha, 255 - alpha);
					g.SetColor(0, 0, 0);
					g.FillRect(0f, 0f, view_.GetGameWidth(), view_.GetGameHeight());
					g.SetRenderMode();
					g.PopOrigin();
					g.PopClip();
					g.EndGLRender(false);
				}
			}
			else
			{
				ext.util.Lib.FillFade(g, this.darkFadeFrame_, 4);
			}
		}

		/// <summary>
		/// Builds a type-8 form through the one-argument constructor, so its selection is 0 and its
		/// position keeps its defaults; the wait count is converted to XInt and stored in wait_.
		/// </summary>
		public static SubForm MakeWait(int wait)
		{
			SubForm subForm = new SubForm(8);
			subForm.wait_ = (bririlin.unity.secure.XInt)wait;
			return subForm;
		}

		/// <summary>
		/// Looks up the event entry eventMsgs_[eventID], splits it on commas, and passes the second
		/// field as the type and the third as the text to the other overload. The entry must have
		/// at least three fields, and the first two must parse as integers. For example, "12,1,abc"
		/// gives type 1 and text "abc".
		/// </summary>
		public static SubForm MakeEvent(int eventID, string rep)
		{
			string[] parts = bririlin.unity.util.StringUtil.Split(main.AppData.eventMsgs_[eventID], ",", true);
			int messageNo = JInteger.ParseInt(parts[0]);
			int type = JInteger.ParseInt(parts[1]);
			string text = parts[2];
			return SubForm.MakeEvent(type, text, rep);
		}

		/// <summary>
		/// Expands arg into text with AppData.Replace, then builds a form whose own type_ is always
		/// 3; the caller's type is kept separately in eventType_. eventAnim_ gets a fresh
		/// three-element zero array for each form.
		/// </summary>
		public static SubForm MakeEvent(int type, string text, string arg)
		{
			main.AppData instance = main.AppData.GetInstance();
			text = instance.Replace(text, arg);
			SubForm subForm = new SubForm();
			subForm.type_ = 3;
			subForm.x_ = 0;
			subForm.y_ = 0;
			subForm.select_ = 0;
			subForm.eventText_ = text;
			subForm.eventType_ = type;
			subForm.eventAnim_ = new int[3];
			return subForm;
		}

		/// <summary>
		/// These five indices, 0 to 4, select the matching entry in CONFIG_NAMES,
		/// CONFIG_VALUE_NAMES, CONFIG_VALUES, CONFIG_VALUE_REVERSE and CONFIG_VALUE_MAX. Each of
		/// those arrays has five entries, so adding a setting means extending all of them.
		/// </summary>
		internal static readonly int CONFIG_QUALITY = 0;
		
	    internal static readonly int CONFIG_VIEW_MODE = 1;
		
	    internal static readonly int CONFIG_BGM = 2;
		
	    internal static readonly int CONFIG_SE = 3;
		
	    internal static readonly int CONFIG_ORIENTATION = 4;
		
	    internal static readonly string[] CONFIG_NAMES = new string[]{"画面", "観察ﾓｰﾄﾞ", "BGM", "効果音", "画面回転"};
		
	    /// <summary>
	    /// Per-setting value labels. The BGM and SE rows are empty even though their
	    /// CONFIG_VALUE_MAX is 6, so code that shows those settings cannot take a label from here.
	    /// This array is public and not readonly, so other code can replace it.
	    /// </summary>
	    public static string[][] CONFIG_VALUE_NAMES = new string[][]{new string[]{"高", "中", "低"}, new string[]{"ON", "OFF"}, new string[0], new string[0], new string[]{"自動", "固定"}};
		
	    /// <summary>
	    /// Differs from CONFIG_VALUE_NAMES only in the labels of the second setting.
	    /// </summary>
	    internal static readonly string[][] CONFIG_VALUE_NAMES_CN = new string[][]{new string[]{"高", "中", "低"}, new string[]{"开", "关"}, new string[0], new string[0], new string[]{"自動", "固定"}};
		
	    /// <summary>
	    /// One value per setting, in CONFIG_ index order.
	    /// </summary>
	    internal static readonly int[] CONFIG_VALUES = new int[]{
            393216, 
            2293760, 
            524288, 
            589824, 
            720896};
		
	    /// <summary>
	    /// Five flags, all false as created, one per setting.
	    /// </summary>
	    internal static readonly bool[] CONFIG_VALUE_REVERSE = new bool[5];
		
	    /// <summary>
	    /// Count of choices per setting; for the quality and view-mode settings it equals the
	    /// number of labels, 3 and 2.
	    /// </summary>
	    internal static readonly int[] CONFIG_VALUE_MAX = new int[]{3, 2, 6, 6, 2};
		
	    private static readonly string[] sgCommandStr_ = new string[]{"はじめから", "つづきから", "もどる"};
		
	    private static readonly string[] sgPlayCommandStr_ = new string[]{"ｻｲｺﾛを振る", "マップを見る", "カードを見る"};
		
	    /// <summary>
	    /// The first three entries match EGG_SHOP_MODE_CN, which lacks the fourth; code choosing
	    /// between the two lists must not index past 2 in the shorter one.
	    /// </summary>
	    public static string[] EGG_SHOP_MODE = new string[]{"ﾓﾝｽﾀｰを世話する", "ﾓﾝｽﾀｰを入替する", "合成覚醒", "おみくじ"};
		
	    public static readonly string[] EGG_SHOP_MODE_CN = new string[]{"ﾓﾝｽﾀｰを世話する", "ﾓﾝｽﾀｰを入替する", "合成覚醒"};
		
	    private static readonly string[] SOFUKO_SHOP_MODE = new string[]{"アイテムを交換", "声援ｺﾏﾝﾄﾞ強化", "声援ｺﾏﾝﾄﾞ変更"};
		
	    /// <summary>
	    /// Pairs of ints; every second value is a single power of two (4, 8, 32, 64, 128, 256), so
	    /// they can be combined or tested as separate bits. The first values run 2, 3, 5, 6, 7, 8.
	    /// </summary>
	    private static readonly int[][] CHEER_COMMAND_KEY = new int[][]{new int[]{2, 4}, new int[]{3, 8}, new int[]{5, 32}, new int[]{6, 64}, new int[]{7, 128}, new int[]{8, 256}};
		
	    /// <summary>
	    /// Raw RGB triples, unlike most colour tables here, which are already packed with
	    /// GetColorOfRGB.
	    /// </summary>
	    private static int[][] fillColor1 = new int[][]{new int[]{222, 238, 255}, new int[]{255, 254, 195}};
		
	    private static int[][] fillColor2 = new int[][]{new int[]{142, 158, 255}, new int[]{235, 234, 115}};
		
	    /// <summary>
	    /// Four groups, each holding two rows of four packed colours; in the third group both rows
	    /// are identical.
	    /// </summary>
	    private static readonly int[][][] charBoxColor = new int[][][]{new int[][]{new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(50, 142, 95), bririlin.unity.ui.Graphics.GetColorOfRGB(197, 244, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(33, 189, 81), bririlin.unity.ui.Graphics.GetColorOfRGB(197, 244, 255)}, new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(50, 142, 95), bririlin.unity.ui.Graphics.GetColorOfRGB(197, 244, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(73, 115, 81), bririlin.unity.ui.Graphics.GetColorOfRGB(91, 155, 123)}}, new int[][]{new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(26, 61, 195), bririlin.unity.ui.Graphics.GetColorOfRGB(222, 238, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(85, 165, 253), bririlin.unity.ui.Graphics.GetColorOfRGB(222, 238, 255)}, new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(26, 61, 195), bririlin.unity.ui.Graphics.GetColorOfRGB(222, 238, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(37, 71, 93), bririlin.unity.ui.Graphics.GetColorOfRGB(74, 91, 131)}}, new int[][]{new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(93, 64, 17), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 254, 195), bririlin.unity.ui.Graphics.GetColorOfRGB(245, 185, 0), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 254, 195)}, new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(93, 64, 17), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 254, 195), bririlin.unity.ui.Graphics.GetColorOfRGB(245, 185, 0), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 254, 195)}}, new int[][]{new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(160, 0, 0), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 84, 84), bririlin.unity.ui.Graphics.GetColorOfRGB(192, 0, 0), bririlin.unity.ui.Graphics.GetColorOfRGB(255, 84, 84)}, new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(26, 61, 195), bririlin.unity.ui.Graphics.GetColorOfRGB(222, 238, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(37, 71, 93), bririlin.unity.ui.Graphics.GetColorOfRGB(74, 91, 131)}}};
		
	    /// <summary>
	    /// Static two-element buffer, shared by every instance and overwritten by whoever uses it.
	    /// </summary>
	    private static int[] drawMoveWindowPos_ = new int[2];
		
	    /// <summary>
	    /// Two rows of six packed colours each.
	    /// </summary>
	    private static readonly int[][] MOVE_COLOR = new int[][]{new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(57, 68, 170), bririlin.unity.ui.Graphics.GetColorOfRGB(145, 211, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(141, 151, 237), bririlin.unity.ui.Graphics.GetColorOfRGB(39, 46, 119), bririlin.unity.ui.Graphics.GetColorOfRGB(99, 161, 255), bririlin.unity.ui.Graphics.GetColorOfRGB(85, 92, 188)}, new int[]{bririlin.unity.ui.Graphics.GetColorOfRGB(0, 96, 0), bririlin.unity.ui.Graphics.GetColorOfRGB(159, 191, 127), bririlin.unity.ui.Graphics.GetColorOfRGB(135, 175, 95), bririlin.unity.ui.Graphics.GetColorOfRGB(0, 96, 0), bririlin.unity.ui.Graphics.GetColorOfRGB(159, 191, 127), bririlin.unity.ui.Graphics.GetColorOfRGB(20, 150, 20)}};
		
	    /// <summary>
	    /// Seven offsets rising from -2 to 2 and falling back to -1, for stepping through in a
	    /// cycle.
	    /// </summary>
	    private static int[] up_downTable = new int[]{(-1) * 2, (-1), 0, 1, 2, 1, (-1)};
		
	    /// <summary>
	    /// Static, so it is shared by all instances, as is textY_.
	    /// </summary>
	    private static int textX_ = 0;
		
	    private static int textY_ = 0;
		
	    /// <summary>
	    /// Five rows of four ints; the first value of each row is 0 or 1.
	    /// </summary>
	    private static readonly int[][] treasureBoxStars = new int[][]{new int[]{0, 12, 27, 20}, new int[]{0, 50, 28, 10}, new int[]{1, 6, 38, 10}, new int[]{1, 41, 45, 20}, new int[]{0, 50, 52, 0}};
	}
}
