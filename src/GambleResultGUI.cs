using UnityEngine;

/// <summary>
/// The lucky shop's result: the gear or item drawn and its count; it sits on the popup stack until closed.
/// </summary>
public class GambleResultGUI : PopupGUI
{
	public UILabel _name;
	public UILabel _count;

	public void SetGearResult(PlaneInfo planeInfo)
	{
		ShowResult(SoundManager.instance._gambleGearOpen, Calculator.TemplateIDToPrefabName(planeInfo.planeKind), 1);
	}

	public void SetItemResult(NewItemKind itemKind, int count)
	{
		ShowResult(SoundManager.instance._gambleItemOpen, itemKind.ToString(), count);
	}

	private void ShowResult(AudioClip sound, string nameKey, int count)
	{
		Open();
		SoundManager.instance.PlayOneShotGUI(sound);
		_name.text = TextLanguage.GetText(nameKey);
		_count.text = count.ToString();
	}
}
