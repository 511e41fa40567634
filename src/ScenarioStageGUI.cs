using System;
using UnityEngine;

/// <summary>
/// The scenario map's mission popup: the chosen mission's enemies and its start button. It sits on the popup
/// stack while open.
/// </summary>
public class ScenarioStageGUI : MonoBehaviour, IPopup
{
	public UIScrollView _lodView;
	public EnemyListGUI _enemyListGUI;

	private string _missionID;

	public IPopup getInstance()
	{
		return this;
	}

	/// <summary>
	/// Opens on the mission and lists its enemies, the template ids in its table row.
	/// </summary>
	public void ShowStage(string missionID)
	{
		PopupManager.getInstance.Push(this);
		_missionID = missionID;
		gameObject.SetActive(true);

		_enemyListGUI.RemoveCell();
		_enemyListGUI.SetEnemyList(Array.ConvertAll(ScenarioManager.instance.scenarioInfo[missionID].enemys.Split(','), int.Parse));
	}

	public void StartButton()
	{
		SoundManager.instance.PlayButtonSound();
		ScenarioManager.instance.currentScenarioStep = ScenarioManager.instance.scenarioInfo[_missionID].scenarioStep;
		ScenarioManager.instance.PlayMission(_missionID);
	}

	public void Close()
	{
		PopupManager.getInstance.Pop();
		gameObject.SetActive(false);
	}
}
