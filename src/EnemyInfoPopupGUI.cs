/*
 * Fills a popup with an enemy gear's type, names, HP, missile count and skill icons.
 */
using UnityEngine;

public class EnemyInfoPopupGUI : MonoBehaviour
{
	public UISprite _gearTypeIcon;
	public UILabel _gearType;
	public UILabel _gearCodeName;
	public UILabel _gearName;
	public UILabel _gearMissileCountText;
	public UILabel _gearHpText;
	public UISprite[] _skillIcons;


	public void SetGearInfo(bool enable, PlaneInfo planeInfo)
	{
		// When disabling, planeInfo is not read, so it may be null.
		gameObject.SetActive(enable);

		if (enable)
		{
			SoundManager.instance.PlayButtonSound();

			_gearTypeIcon.spriteName = Calculator.GetGearTypeIconName(planeInfo);

			_gearType.text = TextLanguage.GetText(planeInfo.planeType.ToString());
			_gearCodeName.text = Calculator.GetCodeName(planeInfo);
			_gearName.text = TextLanguage.GetText(Calculator.TemplateIDToPrefabName(planeInfo.planeKind));
			_gearHpText.text = planeInfo.totalHp.ToString();
			_gearMissileCountText.text = planeInfo.totalMissileFullCount.ToString();

			// Example: with 2 skills and 4 icons, icons 0 and 1 get skill sprite names, and icons
			// 2 and 3 are blanked.
			int skillSlotCount = planeInfo.skillKinds.Count;
			// Icons past the plane's skill count are cleared.
			for (int i = 0; i < _skillIcons.Length; ++i)
			{
				if (i < skillSlotCount)
				{
					_skillIcons[i].spriteName = planeInfo.skillKinds[i].ToString();
				}
				else
				{
					_skillIcons[i].spriteName = string.Empty;
				}
			}
		}
	}
}
