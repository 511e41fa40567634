using UnityEngine;

/// <summary>
/// A chapter of the scenario map: its missions' marks, each named by its mission id, in a scroll view, and the
/// popup that a chosen mission opens.
/// </summary>
public class ScenarioChapterGUI : MonoBehaviour
{
	public UIScrollView _mapScrollView;
	public ScenarioStageGUI _scenarioInfoGUI;

	/// <summary>
	/// Opens the mark's mission when the player may play it.
	/// </summary>
	public void MissionButton(GameObject mark)
	{
		SoundManager.instance.PlayButtonSound();
		if (ScenarioManager.instance.CheckScenarioOpenState(mark.name))
			_scenarioInfoGUI.ShowStage(mark.name);
	}
}
