/*
 * Checks the money, fuel and daily-mission rules against a logged-in profile, with no screens
 * built. Money changes must raise goldUpdate and survive a switch of profile. Fuel must tick up
 * over simulated frame time. The daily mission must count only its own kind and pay only once.
 */
using System.Collections.Generic;
using Brasavel;
using UnityEngine;
using Xunit;

public class EconomyRulesTests : GameTest
{
	[Fact]
	public void MoneyChangesAreSavedWithTheProfileAndRaised()
	{
		Profile.Login("Ace");
		var raised = new List<int>();
		// The handler is removed in finally, so a failing call cannot leave the list subscribed to
		// the static event for later tests.
		EventFunction.goldUpdate += raised.Add;
		try
		{
			MoneySystem.instance.AddMoney(MoneyKind.Gold, 300);
			MoneySystem.instance.ConsumeMoney(MoneyKind.Gold, 120);
		}
		finally
		{
			EventFunction.goldUpdate -= raised.Add;
		}
		MoneySystem.instance.AddMoney(MoneyKind.Jewel, 7);

		// The event carries the new gold total, not the change: 300 after adding, then 300 − 120 =
		// 180. The jewel change was made after unsubscribing, so it does not appear.
		Assert.Equal(new[] { 300, 180 }, raised);
		// Logging in as another profile and back reloads Ace, so these balances come from the
		// save. Two profiles now exist.
		Profile.Login("Other");
		Profile.Login("Ace");
		Assert.Equal(180, MoneySystem.instance.GetMoney(MoneyKind.Gold));
		Assert.Equal(7, MoneySystem.instance.GetMoney(MoneyKind.Jewel));
		Assert.Equal(2, Profile.GetProfileCount());
	}

	[Fact]
	public void FuelRefillsOnItsIntervalUpToItsCap()
	{
		Profile.Login("Ace").fuel = FuelSystem.maxFuel - 2;
		var countdown = new List<int>();
		FuelSystem.instance.setAddFuelNextTime += countdown.Add;
		// Each frame now counts as 100 seconds, so the refill countdown drops by 100 every frame.
		PlayerLoop.frameStep = 100f;
		try
		{
			Frames(6);
			Assert.Equal(FuelSystem.maxFuel - 1, FuelSystem.instance.fuelCount);
			Assert.Equal(FuelSystem.refillSeconds, FuelSystem.instance.addFuelNextTime);
			Frames(12);
		}
		finally
		{
			PlayerLoop.frameStep = 1f / 60f;
		}
		Assert.Equal(FuelSystem.maxFuel, FuelSystem.instance.fuelCount);
		Assert.Equal(0, FuelSystem.instance.addFuelNextTime);
		// Trace: the countdown falls 500, 400, 300, 200, 100. One fuel is then added and the
		// countdown restarts at the full interval (600), which the middle assertion reads as
		// refillSeconds. Once the cap is reached, the countdown rests at 0.
		Assert.Equal(new[] { 500, 400, 300, 200, 100, 600 }, countdown.GetRange(0, 6));

		FuelSystem.instance.AddPlayCount(10);
		// AddPlayCount is not held to the cap: maxFuel + 10.
		Assert.Equal(FuelSystem.maxFuel + 10, Profile.instance.fuel);
	}

	[Fact]
	public void DailyMissionCountsOnlyTodaysKindAndPaysOnce()
	{
		Profile.Login("Ace");
		DailyMission mission = DailyMissionSystem.instance.dailyMission;
		mission.kind = DailyMissionKind.GearLevelUp;

		// Opening lucky gear does not count toward a GearLevelUp mission, so no reward can be
		// claimed yet.
		mission.AddOpenLuckyGear(5);
		Assert.Equal(0, mission.count);
		Assert.False(DailyMissionSystem.instance.GetReward());

		mission.AddGearLevelUp(5);
		Assert.True(mission.IsMissionFinish());
		Assert.True(DailyMissionSystem.instance.GetReward());
		// A second claim returns false, and the gold equals a single reward.
		Assert.False(DailyMissionSystem.instance.GetReward());
		Assert.Equal(DailyMissionSystem.rewardGold, MoneySystem.instance.GetMoney(MoneyKind.Gold));
	}
}
