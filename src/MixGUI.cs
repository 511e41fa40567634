using UnityEngine;

/// <summary>
/// The mix screen for a plane at the top level; it sits on the popup stack until closed.
/// </summary>
public class MixGUI : PopupGUI
{
	public UILabel _planeName;

	public void ShowMixGUI(PlaneInfo planeInfo)
	{
		Open();
		_planeName.text = TextLanguage.GetText(Calculator.TemplateIDToPrefabName(planeInfo.planeKind));
	}
}
