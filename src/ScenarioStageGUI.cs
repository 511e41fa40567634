using UnityEngine;

/// <summary>
/// The scenario map's mission popup; it sits on the popup stack while open.
/// </summary>
public class ScenarioStageGUI : MonoBehaviour, IPopup
{
	public IPopup getInstance()
	{
		return this;
	}

	public void Close()
	{
		PopupManager.getInstance.Pop();
		gameObject.SetActive(false);
	}
}
