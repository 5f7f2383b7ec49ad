using System;
using System.IO;
using Assets.MonkeyScript;
using bririlin.unity.form;
using bririlin.unity.ui;
using form;
using form.app;
using game;
using java.lang;
using java.util;
using stubs.server;
using UnityEngine;
using Xunit;

// The message dialog, the main sub menu, the event and wait forms and the crew detail, driven through the game.
public class SubFormScreenTest
{
	const int LEFT = 0x10000, UP = 0x20000, RIGHT = 0x40000, DOWN = 0x80000, SELECT = 0x100000, SOFT2 = 0x400000;
	IApplication app_ = new IApplication();

	public SubFormScreenTest()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_DIR", Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N")));
		Application.quit_ = false;
		Canvas.LastUrl = null;
		MonkeyGameLog.DuihuanmaGet = 0;
		app_.Start();
		app_.Update();
	}

	void Key(int bits)
	{
		Input.SetKeyBits(bits);
		app_.Update();
		Input.SetKeyBits(0);
		app_.Update();
	}

	static FormBase Top()
	{
		return MyFormBase.apdat_.formMan_.GetTopForm();
	}

	static string Drawn()
	{
		return string.Join("\n", MyFormBase.apdat_.formMan_.GetGraphics().Drawn());
	}

	SubForm Open(SubForm form)
	{
		MyFormBase.apdat_.frmGame_.Push(form);
		app_.Update();
		return form;
	}

	// The main menu and over it its sub menu of mode, as the main menu opens it, after one frame.
	SubForm OpenSubMenu(int mode)
	{
		FormManager forms = MyFormBase.apdat_.formMan_;
		while (!(forms.GetTopForm() is GameForm))
		{
			forms.Remove(forms.GetTopForm());
		}
		SubForm main = new SubForm(2);
		MyFormBase.apdat_.frmGame_.Push(main);
		SubForm menu = new SubForm(30);
		menu.mode_ = mode;
		main.Push(menu);
		app_.Update();
		return menu;
	}

	// Selects the row labelled label and answers the form on top after it.
	FormBase Choose(int mode, string label)
	{
		SubForm menu = OpenSubMenu(mode);
		int at = 0;
		while (label != (string)((object[])menu.ary1_.ElementAt(at))[0])
		{
			at++;
		}
		for (int i = 0; i < at; i++)
		{
			Key(DOWN);
		}
		Key(SELECT);
		return Top();
	}

	static string Rows(int mode)
	{
		SubForm menu = new SubForm(30);
		menu.mode_ = mode;
		menu.Process();
		string rows = string.Empty;
		for (int i = 0; i < menu.ary1_.Size(); i++)
		{
			rows += ((object[])menu.ary1_.ElementAt(i))[0] + ",";
		}
		return rows;
	}

	static SubForm Next(FormBase form, int type)
	{
		SubForm check = (SubForm)form;
		Assert.Equal(type, check.type_);
		return (SubForm)check.nextForm_;
	}

	[Fact]
	public void DialogButtonsWrapAnswerAndBack()
	{
		SubForm three = Open(SubForm.MakeDialog("three", "A\tB\tC"));
		Assert.Contains("three", Drawn());
		Assert.Contains("C", Drawn());
		Key(LEFT);
		Key(SELECT);
		Assert.Equal(2, three.result_);
		Assert.IsType<GameForm>(Top());
		three = Open(SubForm.MakeDialog("three", "A\tB\tC"));
		Key(RIGHT);
		Key(RIGHT);
		Key(RIGHT);
		Key(RIGHT);
		Key(SELECT);
		Assert.Equal(1, three.result_);

		// Back (soft label 3) closes without an answer.
		SubForm two = Open(SubForm.MakeDialog("two", SubForm.BUTTONSTR_HAI_IIE, 1));
		Assert.Equal(3, MyFormBase.apdat_.softLabel_[1]);
		Key(SOFT2);
		Assert.Equal(-1, two.result_);
		Assert.IsType<GameForm>(Top());

		// The site question's second button opens no site (its first: SubFormResultTest).
		Open(SubForm.MakeNoMymenu("site"));
		Key(RIGHT);
		Key(SELECT);
		Assert.Null(Canvas.LastUrl);
	}

	[Fact]
	public void QuitQuestionReadsTheAnswer()
	{
		SubForm menu = OpenSubMenu(0);
		Key(UP);
		Key(SELECT);
		SubForm dialog = (SubForm)Top();
		Assert.Equal(1, dialog.dialogId_);
		Assert.Contains("ゲームを終了します", Drawn());
		// It starts on no.
		Key(SELECT);
		Assert.Equal(1, dialog.result_);
		Assert.Same(menu, Top());
		Assert.False(Application.quit_);
		Key(SELECT);
		Key(LEFT);
		Key(SELECT);
		Assert.True(Application.quit_);
	}

	[Fact]
	public void SubMenuListsFollowTheShipAndTheMonsters()
	{
		Assert.Equal("キャンペーン,兑换码,フレンド,フレンド募集チャット,遊び方,解析ログ,確保者ﾘｽﾄ,船の情報,島情報,育てたﾓﾝｽﾀｰ図鑑,ごほうび条件,設定を変更,ﾒﾀﾞﾙ購入履歴,更新情報,ゲーム終了,", Rows(0));
		Assert.Equal("戦闘メンバー,仲間リスト,パワーアップ,号令,装備を変える,おわかれする,", Rows(2));
		Player player = MyFormBase.apdat_.player_;
		player.currentShip_ = null;
		player.farmMonsters_ = new Vector<object[]>();
		Vector humans = MyFormBase.apdat_.humans_[0];
		for (int i = humans.Size() - 1; 0 <= i; i--)
		{
			if (((Human)humans.ElementAt(i)).crew_ is Monster)
			{
				humans.RemoveElement(humans.ElementAt(i));
			}
		}
		Assert.Equal("キャンペーン,兑换码,フレンド,フレンド募集チャット,遊び方,ごほうび条件,設定を変更,ﾒﾀﾞﾙ購入履歴,更新情報,ゲーム終了,", Rows(0));
		Assert.Equal("戦闘メンバー,仲間リスト,パワーアップ,装備を変える,おわかれする,", Rows(2));
	}

	[Fact]
	public void SubMenuRowsOpenTheirScreens()
	{
		Assert.Equal(SubForm.TYPE_CAMPAIGN, Next(Choose(0, "キャンペーン"), SubForm.TYPE_CHECK_VERSION).type_);
		Assert.Contains("フレンドID", Next(Choose(0, "フレンド"), SubForm.TYPE_CHECK_VERSION).text_);
		Assert.Equal(8, ((SubForm)Choose(0, "遊び方")).nextForm_.GetId());
		Assert.Equal(5, ((SubForm)Choose(3, "オススメショップ")).nextForm_.GetId());
		Assert.Equal(SubForm.TYPE_PRIZE_TERM_LIST, ((SubForm)Choose(0, "ごほうび条件")).type_);
		Assert.Equal(30, ((SubForm)Choose(0, "フレンド募集チャット")).type_);
		Assert.Contains("lobi", Canvas.LastUrl);

		// The log page is the game screen's: both menus close.
		Assert.IsType<GameForm>(Choose(0, "解析ログ"));
		Assert.Equal(7, MyFormBase.apdat_.frmGame_.state_);
		Assert.Contains("解析ログ", Drawn());
		Key(SOFT2);
		Assert.Equal(0, MyFormBase.apdat_.frmGame_.state_);

		// At the base wharf the city info is the base's (null), in a city that city's.
		Assert.Null(((SubForm)Choose(0, "島情報")).object_);
		PlayerShip ship = MyFormBase.apdat_.player_.currentShip_;
		ship.GoCity(MyFormBase.apdat_.cityList_[1]);
		Assert.Same(ship.GetCity(), ((SubForm)Choose(0, "島情報")).object_);

		Assert.Equal(15, ((SubForm)Choose(2, "仲間リスト")).type_);
		Assert.Equal(SubForm.TYPE_GOOD_BYE, ((SubForm)Choose(2, "おわかれする")).type_);
		Assert.Equal(2, ((SubForm)Choose(2, "パワーアップ")).mode_);
	}

	[Fact]
	public void MapSubMenuHandsTheMapSelectToTheGameScreen()
	{
		OpenSubMenu(1);
		GameForm game = MyFormBase.apdat_.frmGame_;
		Assert.Equal(3, game.state_);
		for (int i = 0; i < 12; i++)
		{
			app_.Update();
		}
		Key(SELECT);
		Assert.Same(game, Top());
		Key(UP);
		Key(SELECT);
		Assert.Equal(0, game.state_);
		Assert.Equal(2, MyFormBase.apdat_.player_.GetCurrentMap().baseType_);
	}

	[Fact]
	public void RedeemCodeIsSentOnceWithoutBackspacesAndNeverEmpty()
	{
		LoginServer server = new LoginServer();
		ThirdPartyPlatform.LoginAdress = "127.0.0.1";
		ThirdPartyPlatform.LoginPort = server.Start(0);
		try
		{
			GSNetManager net = Singleton<Globals>.Instance.MGSNetManager;
			Pump(() => net.HasEnterGS);
			panel.MainPanel.typedLine_ = "AB\bC";
			Choose(0, "兑换码");
			Assert.Equal(-1, MonkeyGameLog.DuihuanmaGet);
			// No second panel until the server answered.
			panel.MainPanel.typedLine_ = "XYZ";
			Choose(0, "兑换码");
			Assert.Equal("XYZ", panel.MainPanel.typedLine_);
			Pump(() => MonkeyGameLog.DuihuanmaGet == 0);
			Assert.Equal(new string[] { "ABC" }, server.redeemCodes_.ToArray());

			panel.MainPanel.typedLine_ = "\b\b";
			Choose(0, "兑换码");
			Assert.Null(panel.MainPanel.typedLine_);
			Assert.Equal(0, MonkeyGameLog.DuihuanmaGet);
			Pump(() => 1 < server.redeemCodes_.Count);
			Assert.Single(server.redeemCodes_);
		}
		finally
		{
			server.Stop();
		}
	}

	void Pump(Func<bool> done)
	{
		for (int i = 0; i < 100 && !done(); i++)
		{
			app_.FixedUpdate();
			System.Threading.Thread.Sleep(20);
		}
	}

	[Fact]
	public void EventFillsItsMessageAndWaitHoldsTheScreen()
	{
		// The game's own events name the captain.
		MyFormBase.apdat_.StartEvent(181);
		app_.Update();
		Assert.Contains(MyFormBase.apdat_.player_.saveName_ + "船長、", Drawn());
		Assert.Contains("新しい海域", Drawn());
		Key(SELECT);
		Assert.IsType<GameForm>(Top());

		// A wait over a screen shows that screen and takes no keys, then closes.
		Open(SubForm.MakeDialog("under"));
		SubForm wait = SubForm.MakeWait(3);
		wait.waitArg_ = 1;
		Open(wait);
		Assert.Contains("under", Drawn());
		Key(SELECT);
		Assert.Same(wait, Top());
		app_.Update();
		Assert.IsType<SubForm>(Top());
		Assert.Equal(1, ((SubForm)Top()).type_);
	}

	[Fact]
	public void CrewDetailTurnsBetweenStrengthKnowledgeAndEquipment()
	{
		SubForm equip = (SubForm)Choose(2, "装備を変える");
		Vector crews = equip.ary1_;
		Assert.Contains("1/3", Drawn());
		Key(LEFT);
		Assert.Contains("3/3", Drawn());
		Assert.Contains("装飾品", Drawn());

		SubForm detail = Open(SubForm.CreateFriendParamPursuit((Human)crews.ElementAt(0)));
		Assert.Contains("職業", Drawn());
		Key(DOWN);
		Assert.Contains("知識の状態", Drawn());
		Assert.Contains("取得知識はありません", Drawn());
		((Human)crews.ElementAt(0)).crew_.knowLv_[5].Set(1);
		app_.Update();
		Assert.Contains("料理", Drawn());
		Assert.DoesNotContain("取得知識はありません", Drawn());
		Key(UP);
		Key(SELECT);
		Assert.Contains("装飾品", Drawn());
		Assert.DoesNotContain("職業", Drawn());
		Key(SOFT2);
		Assert.Same(equip, Top());

		// A new crew member closes, or joins the battle members.
		Vector one = new Vector();
		one.Add(crews.ElementAt(0));
		Open(detail.CreateFriendParamNewCrew(one));
		Assert.Contains("戦闘に参加", Drawn());
		Key(RIGHT);
		Key(SELECT);
		Assert.Same(equip, Top());
		Open(detail.CreateFriendParamNewCrew(one));
		Key(SELECT);
		Assert.Equal(SubForm.TYPE_FREE_EDIT_FORCE, ((SubForm)Top()).type_);
	}

	// Select on a class lists its equipment, the weapons of one type (right turns to the next type): a piece
	// too heavy for the job is refused, a light one put on; back returns to the classes, whose window starts on
	// the screen. With every Character parted with, the screen closes.
	[Fact]
	public void EquipmentListPutsOnWhatTheJobCarries()
	{
		SubForm equip = (SubForm)Choose(2, "装備を変える");
		Character jack = (Character)((Human)equip.ary1_.ElementAt(0)).crew_;
		Key(SELECT);
		Key(RIGHT);
		Assert.Contains("斧: 攻撃が高く素早さが落ちる", Drawn());
		Assert.DoesNotContain("ショートソード", Drawn());
		Assert.Equal(new int[] { 0, 0, 1, 1, 0, 1, 1 }, equip.list2_);
		Assert.Contains("重い!", Drawn());
		Key(SELECT);
		Assert.Null(jack.GetEquip(0));
		Key(LEFT);
		Key(SELECT);
		Assert.Equal("ショートソード", jack.GetEquip(0).name_);
		Key(SOFT2);
		Assert.Same(equip, Top());
		Assert.DoesNotContain("バトルアクス", Drawn());
		Assert.Contains(",3 装備変更", Drawn());
		while (0 < ((SubForm)Choose(2, "おわかれする")).ary1_.Size()) { Key(SELECT); Key(SELECT); }
		Assert.Equal(30, ((SubForm)Choose(2, "装備を変える")).type_);
	}
}
