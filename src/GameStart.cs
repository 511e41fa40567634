using UnityEngine;
using System.Collections.Generic;
using Brasavel;
using DuelX;

/// <summary>
/// The game's start, a scene object: applies the saved sound options, loads the text and the design tables, checks
/// the saved versions, then opens the account screen.
/// </summary>
public class GameStart : MonoBehaviour
{
	void Start()
	{
		SoundManager.instance.SetOption();
		TextLanguage.Init(Application.systemLanguage);
		SkillManager.instance.Init(LoadTable("D_GearSkill"));
		ScenarioManager.instance.InitScenarioTable(LoadTable("D_Scenario"), LoadTable("D_StarScore"));
		PlaneManager.instance.Init(LoadTable("D_Gear"));
		LevelExpData.Init(LoadTable("D_Exp"));

		VersionManager.instance.CheckVersion(() => StateBase.SwitchState(GameState.Account));
	}

	private static Dictionary<string, object> LoadTable(string name)
	{
		return MsJson.Deserialize(Resources.Load<TextAsset>("Design/DualX_Design_Database - " + name).text) as Dictionary<string, object>;
	}
}
