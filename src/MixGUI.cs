using UnityEngine;

/// <summary>
/// The mix screen for a plane at the top level; it sits on the popup stack until closed.
/// </summary>
public class MixGUI : MonoBehaviour, IPopup
{
	public UILabel _planeName;

	public IPopup getInstance()
	{
		return this;
	}

	public void ShowMixGUI(PlaneInfo planeInfo)
	{
		PopupManager.getInstance.Push(this);
		gameObject.SetActive(true);
		_planeName.text = TextLanguage.GetText(Calculator.TemplateIDToPrefabName(planeInfo.planeKind));
	}

	public void Close()
	{
		PopupManager.getInstance.Pop();
		gameObject.SetActive(false);
	}
}
