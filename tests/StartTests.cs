/*
 * Builds the whole scene from Scene.view in the output directory and steps frames to check
 * start-up state, table loading, login and saved sound options.
 */
using System;
using System.IO;
using Brasavel;
using DuelX;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void TheStartReachesTheAccountScreenAndALoginTheLobby()
	{
		ViewFile.Build(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Scene.view")));
		// Three frames reach the account screen with all tables loaded: 223 scenarios, max level
		// 50, 122 planes and the Twins skill.
		Frames(3);
		Assert.Equal(GameState.Account, StateBase.currentState.gameState);
		Assert.Equal(223, ScenarioManager.instance.scenarioInfo.Count);
		Assert.Equal(50, LevelExpData.GetMaxLevel());
		Assert.Equal(122, PlaneManager.instance.GetPlaneInfo(122).planeKind);
		Assert.NotNull(SkillManager.instance.GetSkillInfo(SkillKind.Twins));

		var login = UnityEngine.Object.FindObjectOfType<AccountLoginView>();
		login._nickname.value = "Ace";
		// Logging in as "Ace" moves to Main and sets the nickname. Mission "113" is not complete
		// for this profile.
		login.SendMessage("LoginButton");
		Assert.Equal(GameState.Main, StateBase.currentState.gameState);
		Assert.Equal("Ace", Profile.instance.currentNickname);
		Assert.False(ScenarioManager.instance.CheckMissionCompleteState("113"));
	}

	[Fact]
	public void TheStartAppliesTheSavedSoundOptions()
	{
		// Set before the scene is built so start-up reads it. The music mixer ends at -80 and the
		// effect mixer at -5.
		Option.enableMusic = false;
		ViewFile.Build(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Scene.view")));
		Frames(1);
		float music, sound;
		SoundManager.instance._audioMixer.GetFloat("bgmVolume", out music);
		SoundManager.instance._audioMixer.GetFloat("effectVolume", out sound);
		Assert.Equal(new[] { -80f, -5f }, new[] { music, sound });
	}
}
