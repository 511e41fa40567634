using System;
using UnityEngine;

/// <summary>
/// The scenario map's mission popup: the chosen mission's enemies and its start button. It sits on the popup
/// stack while open.
/// </summary>
public class ScenarioStageGUI : PopupGUI
{
	public UIScrollView _lodView;
	public EnemyListGUI _enemyListGUI;

	private string _missionID;

	/// <summary>
	/// Opens on the mission and lists its enemies, the template ids in its table row.
	/// </summary>
	public void ShowStage(string missionID)
	{
		Open();
		_missionID = missionID;

		_enemyListGUI.RemoveCell();
		_enemyListGUI.SetEnemyList(Array.ConvertAll(ScenarioManager.instance.scenarioInfo[missionID].enemys.Split(','), int.Parse));
	}

	/// <summary>
	/// Closes the popup and starts its mission.
	/// </summary>
	public void StartButton()
	{
		SoundManager.instance.PlayButtonSound();
		Close();
		ScenarioManager.instance.currentScenarioStep = ScenarioManager.instance.scenarioInfo[_missionID].scenarioStep;
		ScenarioManager.instance.PlayMission(_missionID);
	}
}
