using UnityEngine;

/// <summary>
/// A gear skill in play; SkillManager makes one for each kind and hands it the kind's design values.
/// </summary>
public abstract class Skill : MonoBehaviour
{
	public SkillInfo skillInfo;

	public void SetSkillInfo(SkillInfo skillInfo)
	{
		this.skillInfo = skillInfo;
	}
}
