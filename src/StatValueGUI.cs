/*
 * Shows a PlaneStat as text: SetPlaneStat overwrites each of the eight labels with the matching
 * stat field's ToString.
 */
using UnityEngine;

/// <summary>
/// A row of a gear's eight stats.
/// </summary>
public class StatValueGUI : MonoBehaviour
{
	public UILabel _hp;
	public UILabel _sp;
	public UILabel _exp;
	public UILabel _workmanship;
	public UILabel _import;
	public UILabel _skillCoolTime;
	public UILabel _missileMinimum;
	public UILabel _missileFullCount;

	/// <summary>
	/// All eight labels must be assigned, since each is written without a null check.
	/// </summary>
	public void SetPlaneStat(PlaneStat stat)
	{
		_hp.text = stat.hp.ToString();
		_sp.text = stat.sp.ToString();
		_exp.text = stat.exp.ToString();
		_workmanship.text = stat.workmanship.ToString();
		_import.text = stat.import.ToString();
		_skillCoolTime.text = stat.skillCoolTime.ToString();
		_missileMinimum.text = stat.missileMinimum.ToString();
		_missileFullCount.text = stat.missileFullCount.ToString();
	}
}
