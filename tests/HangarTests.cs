/*
 * Covers the hangar-side screens: plane info, the mix and detail popups, the plane list, the lucky
 * shop and the scenario map. Scene logs in a profile, loads the gear table, adds planes by
 * template ID and builds the shared scene objects. It returns the yes/no popup that most checks
 * answer. Hangar adds three planes and the skill table and builds an Info state. EnterGamble sets
 * the wallet before building and entering the Gamble state. The view strings give each script the
 * child objects and fields it reads.
 */
using System.Collections.Generic;
using System.Linq;
using Brasavel;
using DuelX;
using UnityEngine;
using Xunit;

public class HangarTests : GameTest
{
	/// <summary>
	/// The second gear and item containers are built inactive. The lock test expects unlocking to
	/// show them.
	/// </summary>
	const string GambleView = "Gamble: DuelX.Gamble UISprite gameState=Gamble _gambleGear=2 _gambleGearPrice=2 _gambleItem=2 _gambleItemPrice=2 _buy=4 _gambleGearContain=2 _gambleItemContain=2\n"
		+ "  _gambleResultGUI: GambleResultGUI inactive\n  _gambleGearContain1: inactive\n  _gambleItemContain1: inactive";
	/// <summary>
	/// The map view nests a chapter with its stage popup and enemy list. The list's cell prefab
	/// carries the drag and sprite components that the press checks read.
	/// </summary>
	const string MapView = "Map: DuelX.ScenarioMap gameState=ScenarioMap\n  _enemyInfoPopupGUI: EnemyInfoPopupGUI _skillIcons=4 inactive\n  _chapter1: ScenarioChapterGUI\n"
		+ "    _scenarioInfoGUI: ScenarioStageGUI inactive\n      _enemyListGUI: EnemyListGUI\n        _enemyListCam: UIDraggableCamera UIViewport\n        _cellPrefab: EnemyCellGUI UIDragCamera UISprite";

	/// <summary>
	/// A player owning the planes, the gear table and the scene objects that the screens read.
	/// </summary>
	static YesNoPopup Scene(params int[] templateIDs)
	{
		Profile.Login("Ace");
		PlaneManager.instance.Init(Table("D_Gear"));
		foreach (int id in templateIDs)
			PlaneInventory.instance.AddPlane(new PlaneInfo(PlaneManager.instance.GetPlaneInfo(id)));
		Build<SoundManager>("Sound: SoundManager");
		Build<CamControl>("Camera: CamControl");
		Build<StateMainGUI>("Top: StateMainGUI");
		Build<PlaneListScrollView>("List: PlaneListScrollView");
		return Build<MessageBox>("MessageBox: MessageBox")._yesNoPopup;
	}

	static Info Hangar()
	{
		// Planes are added in argument order. The tests expect them as Falcon, Hornet and Raven at
		// indexes 0, 1 and 2.
		Scene(2, 21, 41);
		SkillManager.instance.Init(Table("D_GearSkill"));
		return Build<Info>("Info: DuelX.Info gameState=Info\n  _mixGUI: MixGUI inactive");
	}

	static Gamble EnterGamble(int jewel, int gold)
	{
		// The wallet is set on the profile before the Gamble state is entered.
		Profile.instance.jewel = jewel;
		Profile.instance.gold = gold;
		var gamble = Build<Gamble>(GambleView);
		StateBase.SwitchState(GameState.Gamble);
		return gamble;
	}

	static bool[] Shown(params Component[] parts)
	{
		// Reads each component's own active flag, not whether it is active in the hierarchy.
		return parts.Select(p => p.gameObject.activeSelf).ToArray();
	}

	[Fact]
	public void InfoShowsTheCurrentPlaneAndStepsThroughTheList()
	{
		Info info = Hangar();
		StateBase.SwitchState(GameState.Info);
		// Entering Info shows the first plane. With nothing to its left, only the right arrow is
		// shown, and Info is on top of the popup stack.
		Assert.Equal(new[] { "Hangar", "Falcon" }, new[] { info._titleLabel.text, info._gearInfoGUI._planeName.text });
		Assert.Equal(new[] { false, true }, new[] { info._left.activeSelf, info._right.activeSelf });
		Assert.Same(info, PopupManager.getInstance.GetTop());
		Assert.True(StateMainGUI.instance.gameObject.activeSelf);

		// Two steps right reach the last plane. The player's fighter takes that plane and its
		// model, and the right arrow hides.
		info.SendMessage("RightButton");
		info.SendMessage("RightButton");
		Fighter player = PlayFighterManager.instance.player;
		Assert.Same(PlaneInventory.instance.planes[2], player.planeInfo);
		Assert.Equal(new[] { "Raven", "Raven" }, new[] { info._gearInfoGUI._planeName.text, player.GetComponentInChildren<PlaneModel>().name });
		Assert.Equal(new[] { true, false }, new[] { info._left.activeSelf, info._right.activeSelf });
		info.SendMessage("LeftButton");
		Assert.Equal("Hornet", info._gearInfoGUI._planeName.text);
		Assert.Equal(new[] { true, true }, new[] { info._left.activeSelf, info._right.activeSelf });
		// Stepping also changes the inventory's current plane.
		Assert.Same(PlaneInventory.instance.planes[1], PlaneInventory.instance.currentPlaneInfo);
	}

	[Fact]
	public void MixDetailAndPlaneListOpenOverTheInfo()
	{
		Info info = Hangar();
		StateBase.SwitchState(GameState.Info);
		YesNoPopup popup = MessageBox.instance._yesNoPopup;
		Component list = PlaneListScrollView._planeListScrollView;

		info.SendMessage("MixButton");
		// Below level 10 the mix is refused with a message, and neither the list nor the mix popup
		// shows. Confirming the message brings the list back.
		Assert.Equal("The gear must reach level 10 to mix.", popup._message.text);
		Assert.Equal(new[] { false, false }, Shown(list, info._mixGUI));
		popup.SendMessage("IdentifyButton");
		Assert.True(list.gameObject.activeSelf);
		// After this workmanship gain, the same button opens the mix popup for the current plane.
		PlaneInventory.instance.SetPlaneDataAddWorkmanship(1, 900f);
		info.SendMessage("MixButton");
		Assert.Same(info._mixGUI, PopupManager.getInstance.GetTop());
		Assert.Equal("Falcon", info._mixGUI._planeName.text);

		// The detail view hides the plane list, and closing the detail view shows the list again.
		info.SendMessage("ShowDetailGearInfo");
		Assert.False(list.gameObject.activeSelf);
		DetailGearInfoGUI._detailGearInfoGUI.CloseGUI();
		Assert.True(list.gameObject.activeSelf);

		// The plane list view replaces the whole info GUI. Its cell prefab stays inactive, the
		// cells follow inventory order and the current plane's cell is yellow.
		info.SendMessage("ShowPlaneListView");
		Assert.False(info._infoGUIAll.activeSelf);
		Assert.False(GearListView._gearListView._cellPrefab.gameObject.activeInHierarchy);
		List<Transform> cells = GearListView._gearListView._table.GetChildList();
		Assert.Equal(new[] { "Falcon", "Hornet", "Raven" }, cells.Select(c => c.GetComponent<UILabel>().text));
		Assert.Equal(Color.yellow, cells[0].GetComponent<UILabel>().color);
		// Selecting a cell switches the shown plane and the fighter, and closes the list, which
		// clears its static reference. Info is then back on top.
		GearListView._gearListView.SelectButton(cells[2].gameObject);
		Assert.Equal("Raven", info._gearInfoGUI._planeName.text);
		Assert.Same(PlaneInventory.instance.planes[2], PlayFighterManager.instance.player.planeInfo);
		Assert.Null(GearListView._gearListView);
		Assert.True(info._infoGUIAll.activeSelf);
		Assert.Same(info, PopupManager.getInstance.GetTop());
	}

	[Fact]
	public void BackGoesToWhereInfoWasEnteredFrom()
	{
		Info info = Hangar();
		Build<ScenarioMap>("Map: DuelX.ScenarioMap gameState=ScenarioMap");
		// Hangar stands in for the states not in the build.
		foreach (GameState state in new[] { GameState.Main, GameState.PVP, GameState.Play })
			Build<Hangar>("State: DuelX.Hangar gameState=" + state);

		// Info is entered from each state in turn. The mix button is hidden only when coming from
		// PVP. Back returns to the state Info came from, except that Play leads to ScenarioMap.
		// The mix button is shown again afterwards.
		foreach (GameState from in new[] { GameState.Main, GameState.PVP, GameState.Play })
		{
			StateBase.SwitchState(from);
			StateBase.SwitchState(GameState.Info);
			Assert.Equal(from != GameState.PVP, info._mixButton.activeSelf);
			// Opening and closing the list twice must not change where Back leads.
			for (int i = 0; i < 2; i++)
			{
				info.SendMessage("ShowPlaneListView");
				GearListView._gearListView.CloseButton();
			}
			info.SendMessage("BackButton");
			Assert.Equal(from == GameState.Play ? GameState.ScenarioMap : from, StateBase.currentState.gameState);
			Assert.True(info._mixButton.activeSelf);
			Assert.Equal(0, PopupManager.getInstance.GetStackCount());
		}
	}

	[Fact]
	public void LuckyShopSellsGearForJewelsAndItemsForGold()
	{
		YesNoPopup popup = Scene();
		Gamble gamble = EnterGamble(30, 200);
		Assert.Equal(new[] { "Lucky Shop", "20", "150", "Next refresh at 12:00" },
			new[] { gamble._title.text, gamble._gambleGearPrice[1].text, gamble._gambleItemPrice[1].text, gamble._refreshTime.text });
		DailyMissionSystem.instance.dailyMission.kind = DailyMissionKind.OpenLuckyGear;

		// BuyGear asks for confirmation, and NoButton is the answer that completes the purchase.
		// Jewels go 30 − 20 = 10, and the new plane counts toward the OpenLuckyGear mission.
		gamble.BuyGear(gamble._gambleGearContain[0]);
		popup.SendMessage("NoButton");
		PlaneInfo plane = PlaneInventory.instance.planes.Single();
		Assert.True(plane.isNew);
		Assert.Equal(10, MoneySystem.instance.GetMoney(MoneyKind.Jewel));
		Assert.Equal(TextLanguage.GetText(Calculator.TemplateIDToPrefabName(plane.planeKind)), gamble._gambleResultGUI._name.text);
		Assert.Same(gamble._gambleResultGUI, PopupManager.getInstance.GetTop());
		Assert.Equal(1, DailyMissionSystem.instance.dailyMission.count);
		// A second gear needs 20 jewels with only 10 left. It shows the shortage message and adds
		// no plane.
		gamble.BuyGear(gamble._gambleGearContain[0]);
		popup.SendMessage("NoButton");
		Assert.Equal("Not enough jewels.", popup._message.text);
		Assert.Single(PlaneInventory.instance.planes);

		// An item costs 150 gold: 200 − 150 = 50. One item is stored with count 1.
		gamble.BuyItem(gamble._gambleItemContain[0]);
		popup.SendMessage("NoButton");
		Assert.Equal(50, MoneySystem.instance.GetMoney(MoneyKind.Gold));
		KeyValuePair<string, int> item = Profile.instance.items.Single();
		Assert.Equal(new[] { TextLanguage.GetText(item.Key), "1", "1" }, new[] { gamble._gambleResultGUI._name.text, gamble._gambleResultGUI._count.text, item.Value.ToString() });
	}

	[Fact]
	public void LockOpensTheSecondSlotsAtLevel35ForGoldAndStaysOpen()
	{
		YesNoPopup popup = Scene();
		Gamble gamble = EnterGamble(0, 60);
		// Below level 35 the lock shows a message, which IdentifyButton dismisses.
		gamble.LockButton();
		Assert.Equal("You need player level 35.", popup._message.text);
		popup.SendMessage("IdentifyButton");

		Profile.instance.level = 35;
		// At level 35 the unlock costs 50 gold (60 → 10). It hides the lock box and shows the
		// second containers.
		gamble.LockButton();
		popup.SendMessage("NoButton");
		Assert.Equal(10, MoneySystem.instance.GetMoney(MoneyKind.Gold));
		Assert.Equal(new[] { false, true, true }, new[] { gamble._lockBox.activeSelf, gamble._gambleGearContain[1].activeSelf, gamble._gambleItemContain[1].activeSelf });

		// The slots are still open after a fresh login with no money, so the unlock is kept in the
		// profile.
		Profile.Login("Ace");
		gamble = EnterGamble(0, 0);
		Assert.Equal(new[] { false, true, true }, new[] { gamble._lockBox.activeSelf, gamble._gambleGearContain[1].activeSelf, gamble._gambleItemContain[1].activeSelf });
	}

	[Fact]
	public void RefreshCostsDoublingJewelsAndRedrawsTheSlots()
	{
		YesNoPopup popup = Scene();
		// The fixed seed makes the draws repeatable. Two buys from the same slot give the same
		// kind.
		Random.InitState(7);
		Gamble gamble = EnterGamble(60, 0);
		for (int i = 0; i < 2; i++)
		{
			gamble.BuyGear(gamble._gambleGearContain[0]);
			popup.SendMessage("NoButton");
		}
		List<PlaneInfo> planes = PlaneInventory.instance.planes;
		Assert.Equal(planes[0].planeKind, planes[1].planeKind);

		// Each refresh price doubles: 1, 2, 4, 8. "2 opened" counts the two buys. Jewels: 60 −
		// 2×20 = 20, then 20 − (1+2+4+8) = 5.
		foreach (int price in new[] { 1, 2, 4, 8 })
		{
			gamble.RefreshButton();
			Assert.Equal("Refresh for " + price + " jewels? (2 opened)", popup._message.text);
			popup.SendMessage("NoButton");
		}
		Assert.Equal(5, MoneySystem.instance.GetMoney(MoneyKind.Jewel));
		// With 20 more jewels, another buy from the refreshed slot gives a different kind.
		MoneySystem.instance.AddMoney(MoneyKind.Jewel, 20);
		gamble.BuyGear(gamble._gambleGearContain[0]);
		popup.SendMessage("NoButton");
		Assert.NotEqual(planes[0].planeKind, planes[2].planeKind);
	}

	[Fact]
	public void MapListsTheChosenMissionsEnemiesAndStartsIt()
	{
		Scene();
		ScenarioManager manager = ScenarioManager.instance;
		manager.InitScenarioTable(Table("D_Scenario"), Table("D_StarScore"));
		manager.InitScenarioPlayerLocalAndCloudData(Json(Profile.instance.ScenarioDatas));
		// Mission 1's enemies are replaced with these four IDs. Only two cells, Falcon and Raven,
		// are expected from them.
		manager.scenarioInfo["1"].enemys = "4,0,130,41";
		var map = Build<ScenarioMap>(MapView);
		StateBase.SwitchState(GameState.ScenarioMap);
		Assert.True(map.gameObject.activeSelf);

		// The button reads the mission ID from the passed object's name. Mission "2" is not open,
		// so nothing is pushed. Pressing "1" twice still leaves a single stack entry.
		map._chapter1.MissionButton(new GameObject("2"));
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
		map._chapter1.MissionButton(new GameObject("1"));
		map._chapter1.MissionButton(new GameObject("1"));
		Frames(1);
		ScenarioStageGUI stage = map._chapter1._scenarioInfoGUI;
		Assert.Same(stage, PopupManager.getInstance.GetTop());
		Assert.Equal(1, PopupManager.getInstance.GetStackCount());
		List<Transform> cells = stage._enemyListGUI._table.GetChildList();
		Assert.Equal(new[] { "Falcon", "Raven" }, cells.Select(c => c.GetComponentInChildren<PlaneModel>().name));

		GameObject cell = cells[1].gameObject;
		// Pressing a cell shows the enemy popup, hides the map scroll and the stage's lod view,
		// and tints the cell red. Releasing reverses all of this and tints it white.
		cell.SendMessage("OnPress", true);
		Assert.Equal(new[] { true, false, false }, Shown(map._enemyInfoPopupGUI, map._chapter1._mapScrollView, stage._lodView));
		Assert.Equal(new object[] { "Raven", Color.red }, new object[] { map._enemyInfoPopupGUI._gearName.text, cell.GetComponent<UISprite>().color });
		cell.SendMessage("OnPress", false);
		Assert.Equal(new[] { false, true, true }, Shown(map._enemyInfoPopupGUI, map._chapter1._mapScrollView, stage._lodView));
		Assert.Equal(Color.white, cell.GetComponent<UISprite>().color);

		// The step is set to 5 first, so the start can be seen resetting it to step 1.
		manager.currentScenarioStep = ScenarioStep.ScenarioStep5;
		stage.SendMessage("StartButton");
		Assert.IsType<Scenario1>(manager.currentMission);
		Assert.Equal(ScenarioStep.ScenarioStep1, manager.currentScenarioStep);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());

		// A Main state is built for Back to go to. Back with the stage open closes the stage and
		// empties the stack.
		Build<Hangar>("Main: DuelX.Hangar gameState=Main");
		map._chapter1.MissionButton(new GameObject("1"));
		map.SendMessage("BackButton");
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
		Assert.False(stage.gameObject.activeSelf);
	}

	[Fact]
	public void MissionPopupComesBackAfterAListButClosesWithTheExchangeOverIt()
	{
		Scene();
		ScenarioManager.instance.InitScenarioTable(Table("D_Scenario"), Table("D_StarScore"));
		var map = Build<ScenarioMap>(MapView);
		StateBase.SwitchState(GameState.ScenarioMap);
		ScenarioStageGUI stage = map._chapter1._scenarioInfoGUI;
		map._chapter1.MissionButton(new GameObject("1"));

		// The message list opens over the map and hides it. Escape brings the stage back, on top
		// of the stack.
		StateMainGUI.instance.ShowGUI(true);
		StateMainGUI.instance.SendMessage("MessageButton");
		Assert.False(map.gameObject.activeSelf);
		Input.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.True(stage.gameObject.activeInHierarchy);
		Assert.Same(stage, PopupManager.getInstance.GetTop());

		// Opening the exchange over the stage and backing out leaves the map shown but the stage
		// closed. Pressing mission 1 again reopens the stage.
		Build<HomeShopingGUI>("Shop: HomeShopingGUI\n  _guiObj: inactive");
		StateMainGUI.instance.SendMessage("AddEnergyButton");
		StateMainGUI.instance._shopExchange.SendMessage("BackButton");
		Assert.Equal(new[] { true, false }, Shown(map, stage));
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());

		map._chapter1.MissionButton(new GameObject("1"));
		Assert.True(stage.gameObject.activeSelf);
		Assert.Same(stage, PopupManager.getInstance.GetTop());
	}
}
