/*
 * Tests mission data and play. It covers loading the shipped scenario and star-score tables,
 * merging profile or server progress, the open rules, starting missions through the content
 * server, recording results and event missions. Load fills ScenarioManager from the tables and
 * then from the logged-in profile's ScenarioDatas, so it must run after Login and any Cleared
 * call. Cleared saves a range of missions as won at Ace with a given score.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brasavel;
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// The shipped tables with the logged-in profile's progress.
	/// </summary>
	static ScenarioManager Load()
	{
		ScenarioManager manager = ScenarioManager.instance;
		manager.InitScenarioTable(Table("D_Scenario"), Table("D_StarScore"));
		manager.InitScenarioPlayerLocalAndCloudData(Json(Profile.instance.ScenarioDatas));
		return manager;
	}

	static void Cleared(int from, int to, int score)
	{
		for (int i = from; i <= to; i++)
			Profile.instance.SetScenarioData(i.ToString(), MissionLevel.Ace, score, 1, true, 1, 0);
	}

	[Fact]
	public void MissionTableLoadsEveryMissionWithItsStarScoresAndSteps()
	{
		Profile.Login("Ace");
		ScenarioManager manager = Load();

		// There are 223 missions, and every enemy ID is in 1..122. Step 1 holds missions 1 to 16,
		// and mission 127 belongs to step Other.
		Assert.Equal(223, manager.scenarioInfo.Count);
		Assert.Equal(new[] { 9000, 6000, 3000 }, manager.scenarioInfo["40"].starScores);
		Assert.Equal(ScenarioStep.Other, manager.scenarioInfo["127"].scenarioStep);
		Assert.Equal(Enumerable.Range(1, 16).Select(i => i.ToString()), manager.GetCurrentStepScenarioIDList(ScenarioStep.ScenarioStep1));
		Assert.All(manager.scenarioInfo.Values, info => Assert.All(info.enemys.Split(','), id => Assert.InRange(int.Parse(id), 1, 122)));
	}

	[Fact]
	public void ProfileProgressSetsRecordsAndTheLastWonMission()
	{
		Profile.Login("Ace");
		Cleared(1, 4, 100);
		// The arguments map as the assertions read them: score 700, star score 2 at Hero, reward
		// not complete, 0 wins, 3 losses.
		Profile.instance.SetScenarioData("5", MissionLevel.Hero, 700, 2, false, 0, 3);
		ScenarioManager manager = Load();

		ScenarioData data = manager.scenarioData["5"];
		Assert.Equal(new object[] { 700, false, 0, 3 }, new object[] { data._score, data._rewardCompletion, data._successCount, data._failCount });
		Assert.Equal(2, manager.GetStarScore("5", MissionLevel.Hero));
		Assert.Equal(0, manager.GetStarScore("6", MissionLevel.Ace));
		// With 1–4 won and 5 lost, both current and next point at "4".
		Assert.Equal("4", manager.currentMissionID);
		Assert.Equal("4", manager.nextMissionID);
	}

	[Fact]
	public void ServerProgressLoadsOverFramesAndIsSavedInTheProfilesForm()
	{
		Profile.Login("Ace");
		Build<MessageBox>("MessageBox: MessageBox");
		ScenarioManager manager = Load();
		// Each key names a mission ("Snro1" is mission 1). The single quotes are swapped for
		// double quotes so the values are valid JSON.
		manager.InitScenarioPlayerData(new Dictionary<string, object> {
			{ "Snro1", "{'RwdCplt':'1','SnroScr':300,'ScsCnt':2,'StarScr':{'Ace':3,'Hero':0,'Trainee':0}}".Replace('\'', '"') },
			{ "Snro2", "{'RwdCplt':'0','FlCnt':4}".Replace('\'', '"') } });
		// Only one mission is merged at once. The rest load over frames, and 223 frames cover all
		// 223.
		Assert.Single(manager.scenarioData);
		Frames(223);

		Assert.Equal("2", manager.nextMissionID);
		Assert.False(MessageBox.instance._loadingBox.activeSelf);
		// Reloading from the profile shows that the server data was saved in the profile's own
		// form.
		manager.InitScenarioPlayerLocalAndCloudData(Json(Profile.instance.ScenarioDatas));
		Assert.Equal("1", manager.currentMissionID);
		ScenarioData data = manager.scenarioData["1"];
		Assert.Equal(new object[] { 300, true, 2 }, new object[] { data._score, data._rewardCompletion, data._successCount });
		Assert.Equal(3, manager.GetStarScore("1", MissionLevel.Ace));
		Assert.Equal(4, manager.scenarioData["2"]._failCount);
		Assert.Equal(223, manager.scenarioData.Count);
	}

	[Fact]
	public void MissionOpensAtItsLevelOnceAPrerequisiteIsCleared()
	{
		Profile.Login("Ace");
		Cleared(5, 5, 100);
		ScenarioManager manager = Load();

		// "0" counts as complete, so mission 1 is open with nothing cleared. Mission 6 stays shut
		// until level 2 even with 5 cleared. Making 5 mission 2's second prerequisite opens
		// mission 2.
		Assert.True(manager.CheckMissionCompleteState("0"));
		Assert.True(manager.CheckScenarioOpenState("1"));
		Assert.False(manager.CheckScenarioOpenState("2"));
		Assert.False(manager.CheckScenarioOpenState("6"));
		Profile.instance.level = 2;
		Assert.True(manager.CheckScenarioOpenState("6"));
		manager.scenarioInfo["2"].needClearScenario2 = "5";
		Assert.True(manager.CheckScenarioOpenState("2"));
	}

	[Fact]
	public void PlayMissionGetsTheMapFromTheContentServerThenStartsTheMissionWithTheChosenItems()
	{
		Profile.Login("Ace");
		Build<MessageBox>("MessageBox: MessageBox");
		ScenarioManager manager = Load();
		VersionManager.instance.CheckVersion(null);
		Frames(1);
		// Of two Exp70, one is selected. Starting spends it, hands the selection to the player's
		// play info and empties the manager's list.
		ItemManager.instance.AddItemCount(NewItemKind.Exp70, 2);
		ItemManager.instance.selectItems.Add(NewItemKind.Exp70);
		using (new ContentServer())
		{
			manager.PlayMission("40");
			ContentServer.RunUntil(() => manager.currentMission != null);
			Assert.IsType<Scenario40>(manager.currentMission);
			Assert.Equal(ScenarioKind.Mission, manager.currentMission.scenarioKind);
			Assert.Equal(new[] { NewItemKind.Exp70 }, PlayFighterManager.instance.playerPlayInfo.selectItems);
			Assert.Equal(1, Profile.instance.items["Exp70"]);
			Assert.Empty(ItemManager.instance.selectItems);
			// The map bundle is saved under documents, and its version is recorded as "1".
			Assert.True(File.Exists(Calculator.PathForDocumentsFile("Map3_Android.unity3d")));
			Assert.Equal("1", VersionManager.instance.GetMapVersion(BackgroundKind.Map3));

			// Mission 113 starts at once as a tutorial.
			manager.PlayMission("113");
			Assert.Equal(ScenarioKind.Tutorial, manager.currentMission.scenarioKind);
			manager.PlayMission("127");
			ContentServer.RunUntil(() => manager.currentMission is ScenarioPVP);
			// For PVP the best score keeps 5000 over 100. No success is counted for mission 127,
			// and play is over afterwards.
			manager.currentMission.EndScenario(true, 5000, 3, MissionLevel.Ace);
			manager.currentMission.EndScenario(true, 100, 3, MissionLevel.Ace);
		}
		Assert.Equal(5000, PVPManager.instance.bestScore);
		Assert.Equal(0, manager.scenarioData["127"]._successCount);
		Assert.False(manager.isPlay);
	}

	[Fact]
	public void WithTheContentServerDownNoMissionStarts()
	{
		Profile.Login("Ace");
		MessageBox box = Build<MessageBox>("MessageBox: MessageBox");
		ScenarioManager manager = Load();
		VersionManager.instance.CheckVersion(null);
		Frames(1);
		ItemManager.instance.selectItems.Add(NewItemKind.Exp70);
		// With the server down, no mission starts, the current ID stays "113" and the selected
		// item is kept.
		using (new ContentServer(false))
		{
			manager.PlayMission("50");
			ContentServer.RunUntil(() => !box._loadingProgressbar.gameObject.activeSelf);
			Frames(2);
		}
		Assert.Null(manager.currentMission);
		Assert.Equal("113", manager.currentMissionID);
		Assert.Single(ItemManager.instance.selectItems);
	}

	[Fact]
	public void ResultKeepsTheBestRecordCountsRunsAndReportsTheFirstWin()
	{
		GamecenterMgr.Instance.achievements.Clear();
		Profile.Login("Ace");
		Cleared(1, 15, 100);
		ScenarioManager manager = Load();
		// Step 1 holds missions 1–16, and 1–15 are cleared at 100 each.
		manager.currentScenarioStep = ScenarioStep.ScenarioStep1;
		manager.PlayMission("16");
		Scenario mission = manager.currentMission;

		mission.EndScenario(false, 50, 1, MissionLevel.Ace);
		// The first win completes the reward. The leaderboard total is 15×100 + 900 = 2400, the
		// diary achievement reaches 100 and the Tapjoy level becomes 16.
		mission.EndScenario(true, 900, 3, MissionLevel.Ace);
		Assert.True(manager.scenarioData["16"]._rewardCompletion);
		Assert.Equal(2400, GamecenterMgr.Instance.scores["LEADERBOARD_ID_PLACEHOLDER"]);
		Assert.Equal(100, GamecenterMgr.Instance.achievements["ACHIEVEMENT_ID_DIARY_1_PLACEHOLDER"]);
		Assert.Equal(16, TapjoyUnity.Tapjoy.userLevel);
		// The better score is kept: 15×100 + 1000 = 2500. The 3 stars stay although this run
		// earned 2.
		mission.EndScenario(true, 1000, 2, MissionLevel.Ace);

		Assert.Equal(2500, GamecenterMgr.Instance.scores["LEADERBOARD_ID_PLACEHOLDER"]);
		Assert.Equal(3, manager.GetStarScore("16", MissionLevel.Ace));
		// A Hero loss counts as a fail. Its 1200 is not kept and Hero stars stay 0. Totals: 2
		// wins, 2 losses.
		mission.EndScenario(false, 1200, 2, MissionLevel.Hero);
		manager.InitScenarioPlayerLocalAndCloudData(Json(Profile.instance.ScenarioDatas));
		ScenarioData data = manager.scenarioData["16"];
		Assert.Equal(new object[] { 1000, true, 2, 2 }, new object[] { data._score, data._rewardCompletion, data._successCount, data._failCount });
		Assert.Equal(3, manager.GetStarScore("16", MissionLevel.Ace));
		Assert.Equal(0, manager.GetStarScore("16", MissionLevel.Hero));
	}

	[Fact]
	public void EventPlaysAfterTheFirstWinAndTheNextMissionFollows()
	{
		Profile.Login("Ace");
		ScenarioManager manager = Load();
		manager.PlayMission("17");
		// The event can play only after the first win, and not after a later win.
		Assert.False(manager.CheckPlayEventScenario("17"));
		manager.currentMission.EndScenario(true, 900, 3, MissionLevel.Ace);
		Assert.True(manager.CheckPlayEventScenario("17"));
		manager.currentMission.EndScenario(true, 900, 3, MissionLevel.Ace);
		Assert.False(manager.CheckPlayEventScenario("17"));

		manager.PlayEvent("17");
		Assert.IsType<EventScenario17>(manager.currentMission);
		Assert.Equal(ScenarioKind.Event, manager.currentMission.scenarioKind);
		// The next mission follows the given one: 17 gives 18, 111 gives 128, and 206 stays 206.
		manager.SetNextMissionID("17");
		Assert.Equal("18", manager.nextMissionID);
		manager.SetNextMissionID("111");
		Assert.Equal("128", manager.nextMissionID);
		manager.SetNextMissionID("206");
		Assert.Equal("206", manager.nextMissionID);
	}
}
