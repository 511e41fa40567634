/*
 * Exercises the hangar's top bar and the screens it opens: week attendance, the exchange shop and
 * the list popups. TopBar logs in a profile with a given fuel count, builds the scene objects
 * those screens look up, switches to the hangar state and shows the bar. Paused checks that a
 * screen over the bar deactivates both the current state's object and the bar's buttons. Each test
 * drives the bar through SendMessage, then checks the popup stack and the pause state once the
 * screen closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brasavel;
using DuelX;
using UnityEngine;
using Xunit;

public class EconomyScreenTests : GameTest
{
	static StateMainGUI TopBar(int fuel)
	{
		Profile.Login("Ace").fuel = fuel;
		Build<SoundManager>("Sound: SoundManager");
		Build<CamControl>("Camera: CamControl");
		Build<MessageBox>("MessageBox: MessageBox");
		Build<HomeShopingGUI>("Shop: HomeShopingGUI\n  _guiObj: inactive");
		Build<Hangar>("Hangar: Hangar gameState=Hangar");
		StateBase.SwitchState(GameState.Hangar);
		var bar = Build<StateMainGUI>("Bar: StateMainGUI");
		bar.ShowGUI(true);
		return bar;
	}

	static void Paused(StateMainGUI bar, bool paused)
	{
		// Paused means both objects are inactive. Not paused means both are active.
		Assert.Equal(!paused, StateBase.currentState.gameObject.activeSelf);
		Assert.Equal(!paused, bar._buttons.activeSelf);
	}

	[Fact]
	public void WeekAttendanceGrantsTheNextDaysRewardOnceADay()
	{
		PlaneManager.instance.Init(Table("D_Gear"));
		// One expected line per day: gold, jewel, fuel, the items joined by spaces, and the plane
		// count, in the order the assertion joins them. An empty item list leaves two spaces in a
		// row.
		string[] rewards = { "200 0 0  0", "0 0 10  0", "0 0 0 [Exp200, 2] 0", "0 0 0 [Workmanship200, 3] 0", "0 20 0  0", "2000 0 0  0", "0 0 0  1" };
		for (int day = 0; day < 7; day++)
		{
			// Day n's profile has attended the n previous days, so opening the screen grants day
			// n+1's reward. Day 0 starts with an empty list.
			var earlier = Enumerable.Range(1, day).Select(i => (object)DateTime.Today.AddDays(-i).ToString()).ToList();
			Profile.Login("Day" + day).WeekAttendance = MsJson.Serialize(new Dictionary<string, object> { { "WeekAttendance", earlier } });
			// The screen is opened twice for each profile. The second opening must grant nothing
			// more, so the same totals are expected both times.
			for (int shown = 0; shown < 2; shown++)
			{
				Profile p = Profile.Login("Day" + day);
				var gui = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefab/GUI/WeekAttendanceGUI")).GetComponent<WeekAttendanceGUI>();
				gui.ShowGUI(Json(p.WeekAttendance));
				// After 60 frames the check for the new day is expected at full scale.
				Frames(60);
				Assert.Equal(rewards[day], string.Join(" ", p.gold, p.jewel, p.fuel, string.Join(" ", p.items), p.planes.Count));
				// Checks are shown for today and every earlier day, and for none after.
				Assert.Equal(Enumerable.Range(0, 7).Select(i => i <= day), gui._checkIcon.Select(c => c.activeSelf));
				Assert.Equal(Vector3.one, gui._checkIcon[day].transform.localScale);
			}
			Assert.Contains(DateTime.Today.ToString(), Profile.instance.WeekAttendance);
		}
		// The seventh day's reward is a plane of class P.
		Assert.Equal(GearClass.P, Profile.instance.planes[0].gearClass);
	}

	[Fact]
	public void ExchangeOpensOnTheButtonsTabAndBackRestoresTheBar()
	{
		StateMainGUI bar = TopBar(0);
		Exchange exchange = bar._shopExchange;
		// The scene leaves it unset, so the first open loads the prefab.
		exchange._exchangeGUI = null;

		// The gold button opens the exchange on the gold tab. Expected: only the gold list shown,
		// the fuel tab showing its off sprite and the gold tab its on sprite.
		bar.SendMessage("AddGoldButton");
		ExchangeGUI gui = exchange._exchangeGUI;
		Assert.Same(exchange, PopupManager.getInstance.GetTop());
		Assert.Equal("Exchange Shop", exchange._title.text);
		Paused(bar, true);
		Assert.Equal(new[] { false, true, false, false, true, true, false }, new[] { gui._fuelListObj, gui._goldListObj, gui._jewelListObj, gui._fuelOn, gui._fuelOff, gui._goldOn, gui._goldOff }.Select(o => o.activeSelf));
		gui.SendMessage("SetFuelExchangeGUI");
		gui.SendMessage("SetJewelExchangeGUI");
		Assert.Equal(new[] { true, false, false, true, false }, new[] { gui._fuelListObj, gui._goldListObj, gui._jewelListObj, gui._jewelOff, gui._jewelOn }.Select(o => o.activeSelf));

		exchange.SendMessage("BackButton");
		Frames(1);
		// Unity overloads == for destroyed objects, so the closed GUI is compared with == rather
		// than Assert.Null. The frame before lets the destroy take effect.
		Assert.True(gui == null);
		Assert.False(exchange.gameObject.activeSelf);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
		Paused(bar, false);

		// The shop panel is opened first, so the energy button can be seen hiding it and Close can
		// be seen restoring it. The state object stays inactive afterwards because the shop is
		// still over it.
		HomeShopingGUI.Instance._guiObj.SetActive(true);
		bar.SendMessage("AddEnergyButton");
		Assert.False(HomeShopingGUI.Instance._guiObj.activeSelf);
		Assert.True(exchange._exchangeGUI._fuelListObj.activeSelf);
		exchange.Close();
		Assert.True(HomeShopingGUI.Instance._guiObj.activeSelf);
		Assert.False(StateBase.currentState.gameObject.activeSelf);

		HomeShopingGUI.Instance._guiObj.SetActive(false);
		// When a plane list exists, the jewel button opens it instead of the exchange, and nothing
		// is pushed onto the popup stack or paused.
		var planeList = Build<PlaneListScrollView>("Planes: PlaneListScrollView");
		bar.SendMessage("AddJewelButton");
		Assert.False(exchange.gameObject.activeSelf);
		Assert.True(planeList.gameObject.activeSelf);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());
		Paused(bar, false);
	}

	[Fact]
	public void TopBarFollowsTheEconomyAndOpensItsLists()
	{
		StateMainGUI bar = TopBar(3);
		// Fuel 3 shows as the play count, and the countdown reads a full "10:00" as minutes and
		// seconds.
		Assert.Equal(new[] { "3", "0", "0", "10:00" }, new[] { bar._playCount.text, bar._gold.text, bar._jewel.text, bar._fuelAddNextTime.text });
		Assert.False(bar._facekbookFriendsBtn.activeSelf);
		MoneySystem.instance.AddMoney(MoneyKind.Gold, 150);
		MoneySystem.instance.AddMoney(MoneyKind.Jewel, 4);
		Assert.Equal(new[] { "150", "4" }, new[] { bar._gold.text, bar._jewel.text });
		PlayerLoop.frameStep = 55f;
		// One 55-second frame takes 10:00 to 9:05.
		Frames(1);
		PlayerLoop.frameStep = 1f / 60f;
		Assert.Equal("9:05", bar._fuelAddNextTime.text);
		// Raising fuel from 3 to 3 + 7 = 10 blanks the countdown label.
		FuelSystem.instance.AddPlayCount(7);
		Frames(1);
		Assert.Equal(new[] { "10", "" }, new[] { bar._playCount.text, bar._fuelAddNextTime.text });

		YesNoPopup popup = MessageBox.instance._yesNoPopup;
		// Escape with nothing open asks to quit. A second Escape closes that popup and empties the
		// stack.
		Input.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.Equal("Quit the game?", popup._message.text);
		Assert.Same(popup, PopupManager.getInstance.GetTop());
		Input.PressKey(KeyCode.Escape);
		Frames(1);
		Assert.False(popup.gameObject.activeSelf);
		Assert.Equal(0, PopupManager.getInstance.GetStackCount());

		// Each of these buttons opens a ListGUI under the bar's root, hides the money readout and
		// pauses. Escape must destroy the list and restore both, without showing the quit popup.
		foreach (string button in new[] { "MessageButton", "InviteSNSButton", "ShowPlatfomeGameServiceGUI" })
		{
			bar.SendMessage(button);
			ListGUI list = UnityEngine.Object.FindObjectOfType<ListGUI>();
			Assert.Same(bar.transform.root, list.transform.parent);
			Assert.False(bar._moneysRoot.activeSelf);
			Paused(bar, true);
			Input.PressKey(KeyCode.Escape);
			Frames(1);
			Assert.False(popup.gameObject.activeSelf);
			Assert.True(bar._moneysRoot.activeSelf);
			Paused(bar, false);
			Assert.True(list == null);
		}
	}
}
