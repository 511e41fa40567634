using UnityEngine;

/// <summary>
/// The hangar's info panel for the plane shown: its name and level.
/// </summary>
public class GearInfoGUI : MonoBehaviour
{
	public UILabel _planeName;
	public UILabel _level;

	private PlaneInfo _planeInfo;

	public PlaneInfo planeInfo
	{
		get { return _planeInfo; }
	}

	public void SetPlaneInfo(PlaneInfo planeInfo)
	{
		_planeInfo = planeInfo;
		_planeName.text = TextLanguage.GetText(Calculator.TemplateIDToPrefabName(planeInfo.planeKind));
		_level.text = planeInfo.level.ToString();
	}
}
