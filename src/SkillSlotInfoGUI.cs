using UnityEngine;

/// <summary>
/// A gear's four skill slots, each showing its skill's icon.
/// </summary>
public class SkillSlotInfoGUI : MonoBehaviour
{
	public UISprite[] _skillIcons;

	public void SetSkillSlot(PlaneInfo planeInfo)
	{
		for (int i = 0; i < _skillIcons.Length; ++i)
		{
			_skillIcons[i].spriteName = planeInfo.skillKinds[i].ToString();
		}
	}
}
