/*
 * Tests the lobby's Main state and the account screen that leads into it. Scene loads the four
 * design tables, builds the shared scene objects and nests a Main state with a GUI child under a
 * UI root. Player logs in a profile with one plane and mission 113 saved as done. Lobby combines
 * the two, loads the profile's mission progress into the manager and enters Main. Each test
 * presses lobby buttons by message and checks which state or popup follows.
 */
using System.Collections.Generic;
using Brasavel;
using DuelX;
using UnityEngine;
using Xunit;

public class LobbyTests : GameTest
{
	/// <summary>
	/// The design tables and the lobby's scene objects.
	/// </summary>
	static Main Scene()
	{
		ScenarioManager.instance.InitScenarioTable(Table("D_Scenario"), Table("D_StarScore"));
		PlaneManager.instance.Init(Table("D_Gear"));
		SkillManager.instance.Init(Table("D_GearSkill"));
		LevelExpData.Init(Table("D_Exp"));
		foreach (string view in new[] { "Box: MessageBox", "Sound: SoundManager", "Camera: CamControl", "Top: StateMainGUI", "Shop: HomeShopingGUI", "Collection: CollectionViewGUI" })
			ViewFile.Build(view);
		// The view builds the UI root, so Main is found by its child name. The GUI child is what
		// the special shop test expects to be hidden.
		return ViewFile.Build("UI\n  Main: DuelX.Main gameState=Main\n    GUI:").transform.FindChild("Main").GetComponent<Main>();
	}

	/// <summary>
	/// A saved player with a plane and the first mission (113) done.
	/// </summary>
	static void Player(string nickname)
	{
		Profile.Login(nickname);
		PlaneInventory.instance.AddPlane(new PlaneInfo(PlaneManager.instance.GetPlaneInfo(1)));
		// Without mission 113 saved as done, entering Main plays the intro instead of showing the
		// lobby.
		Profile.instance.SetScenarioData("113", MissionLevel.Ace, 0, 0, true, 1, 0);
	}

	static Main Lobby()
	{
		Main main = Scene();
		Player("Ace");
		// Reloads the manager from the profile's save, so mission 113 counts as done before Main
		// is entered.
		ScenarioManager.instance.InitScenarioPlayerLocalAndCloudData(Json(Profile.instance.ScenarioDatas));
		StateBase.SwitchState(GameState.Main);
		return main;
	}

	[Fact]
	public void MainPlaysTheIntroUntilMission113IsDoneThenShowsTheLobby()
	{
		Main main = Scene();
		Profile.Login("Ace");
		ScenarioManager.instance.InitScenarioPlayerLocalAndCloudData(Json(Profile.instance.ScenarioDatas));
		StateBase.SwitchState(GameState.Main);
		// With no progress, the first intro plays and Main stays hidden. Skipping it starts
		// mission 113.
		IntroMoviePanel movie = Object.FindObjectOfType<IntroMoviePanel>();
		Assert.True(movie._isFirstIntro);
		Assert.False(main.gameObject.activeSelf);
		movie.SkipButton();
		Assert.IsType<Scenario113>(ScenarioManager.instance.currentMission);

		main = Scene();
		Player("Bob");
		// Experience is 45.6% of what level 1 needs. The label is expected to show "45".
		Profile.instance.exp = LevelExpData.GetNeedExp(1) * 0.456;
		ScenarioManager.instance.InitScenarioPlayerLocalAndCloudData(Json(Profile.instance.ScenarioDatas));
		// Today's mission stands at 2 of 3. The label shows the progress and the reward button
		// stays hidden.
		Profile.instance.dailyMission = new DailyMission { kind = DailyMissionKind.OpenLuckyGear, date = System.DateTime.Today.ToString("yyyy-MM-dd"), count = 2, maxCount = 3 };
		StateBase.SwitchState(GameState.Main);
		Assert.Equal(new[] { "1", "45", "Bob", "Open Lucky Gear\n2/3" }, new[] { main._playerLevel.text, main._playerExp.text, main._playerName.text, main._dailyMsExp.text });
		Assert.False(main._dailyMsRwdBtn.activeSelf);
		Assert.Same(SoundManager.instance._lobbyBGM, SoundManager.instance._bgmAudioSource.clip);
		Assert.Same(PlaneInventory.instance.currentPlaneInfo, PlayFighterManager.instance.player.planeInfo);
		Assert.Equal(FighterState.NonControl, PlayFighterManager.instance.player.state);
		Assert.True(StateMainGUI.instance.gameObject.activeSelf);
	}

	[Fact]
	public void FirstStartOfTheDayGrantsOneBonusThenOpensTheWeekAttendance()
	{
		Main main = Lobby();
		System.Func<int[]> wealth = () => new[] { Profile.instance.gold, Profile.instance.jewel, Profile.instance.fuel, System.Linq.Enumerable.Sum(Profile.instance.items.Values) };
		// After one frame the daily bonus popup is up and three of the four wealth figures are
		// still 0, so exactly one kind was granted.
		Frames(1);
		YesNoPopup popup = MessageBox.instance._yesNoPopup;
		Assert.StartsWith("Daily Bonus\n\nReward ", popup._message.text);
		Assert.Equal(3, System.Array.FindAll(wealth(), n => n == 0).Length);
		// Confirming opens week attendance and records one day.
		popup.IdentifyButton();
		Assert.NotNull(main.GetComponentInChildren<WeekAttendanceGUI>());
		Assert.Single(Json(Profile.instance.WeekAttendance)["WeekAttendance"] as List<object>);

		int[] before = wealth();
		// A second Start on the same day grants nothing and pushes no popup.
		main.SendMessage("Start");
		Assert.Equal(before, wealth());
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
	}

	[Fact]
	public void LobbyButtonsOpenTheirScreensOnlyWhenTheirConditionsHold()
	{
		Main main = Lobby();
		var states = new[] { GameState.Info, GameState.Shop, GameState.Gamble, GameState.PVP, GameState.ScenarioMap };
		foreach (GameState state in states)
			Build<Hangar>("State: DuelX.Hangar gameState=" + state);
		YesNoPopup popup = MessageBox.instance._yesNoPopup;

		// These three screens stay closed until mission 3's reward is complete. PVP needs level
		// 10, and Info with no planes stays in Main.
		foreach (string button in new[] { "ShopButton", "GambleButton", "CollectionButton" })
		{
			main.SendMessage(button);
			Assert.Equal("Clear mission 3 first.", popup._message.text);
			popup.IdentifyButton();
		}
		main.SendMessage("PVPButton");
		Assert.Equal("You need player level 10.", popup._message.text);
		Profile.instance.planes.Clear();
		main.SendMessage("InfoButton");
		Assert.Same(main, StateBase.currentState);
		Assert.False(CollectionViewGUI.instance.gameObject.activeSelf);

		PlaneInventory.instance.AddPlane(new PlaneInfo(PlaneManager.instance.GetPlaneInfo(1)));
		// These lines meet every condition: a plane, mission 3 rewarded and level 10.
		ScenarioManager.instance.scenarioData["3"]._rewardCompletion = true;
		Profile.instance.level = 10;
		main.SendMessage("CollectionButton");
		Assert.False(main.gameObject.activeSelf);
		CollectionViewGUI.instance.CloseButton();
		Assert.True(main.gameObject.activeSelf);
		// The buttons map in order onto the states built above. PlayButton leads to ScenarioMap.
		string[] buttons = { "InfoButton", "ShopButton", "GambleButton", "PVPButton", "PlayButton" };
		for (int i = 0; i < buttons.Length; i++)
		{
			StateBase.SwitchState(GameState.Main);
			main.SendMessage(buttons[i]);
			Assert.Equal(states[i], StateBase.currentState.gameState);
		}

		StateBase.SwitchState(GameState.Main);
		// With the count at 3, Resume shows the reward button. Of the two claims, only the first
		// pays, and the button then hides.
		Profile.instance.dailyMission.count = 3;
		main.Resume();
		Assert.True(main._dailyMsRwdBtn.activeSelf);
		int gold = Profile.instance.gold;
		main.GetDailyReward();
		main.GetDailyReward();
		Assert.Equal(gold + DailyMissionSystem.rewardGold, Profile.instance.gold);
		Assert.False(main._dailyMsRwdBtn.activeSelf);

		// The special shop hides the top bar and the GUI child. Closing it restores both.
		main.SpecialShopButton();
		Assert.False(StateMainGUI.instance.gameObject.activeSelf || main.transform.FindChild("GUI").gameObject.activeSelf);
		main.GetComponentInChildren<SpecialPackageGUI>().CloseButton();
		Assert.True(StateMainGUI.instance.gameObject.activeSelf && main.transform.FindChild("GUI").gameObject.activeSelf);

		int requests = AdmobManager.Instance.videoRequests;
		main.OnRewardAdsButtonClick();
		Assert.Equal(requests + 1, AdmobManager.Instance.videoRequests);
	}

	[Fact]
	public void AccountLogsTheChosenProfileInAndGoesToTheLobby()
	{
		Main main = Scene();
		Build<TitleIntro>("Title: TitleIntro");
		Build<AppStartAccountSystem>("Accounts: AppStartAccountSystem");
		var account = Build<Account>("Account: DuelX.Account gameState=Account");
		AccountLoginView view = account._accountLoginView;
		StateBase.SwitchState(GameState.Account);
		Assert.True(view._loginForm.activeSelf);

		// With no saved profile, login stays on the form. Once "Ace" is saved, login shows the
		// account list with that nickname.
		view.LoginButton();
		Assert.Same(account, StateBase.currentState);
		Assert.True(view._loginForm.activeSelf && !view._accountList.activeSelf);
		Player("Ace");
		view.LoginButton();
		Assert.True(view._accountList.activeSelf && !view._loginForm.activeSelf);
		Assert.Equal("Ace", view._nicknames.text);

		// Choosing account 0 logs it in, switches to Main, sets the PlayerName text and hides the
		// title.
		view.AccountButton(0);
		Assert.Same(main, StateBase.currentState);
		Assert.Equal("Ace", main._playerName.text);
		Assert.Equal("Ace", TextLanguage.GetText("PlayerName"));
		Assert.False(TitleIntro.instance.gameObject.activeSelf);
	}
}
