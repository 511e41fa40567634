/*
 * Shows a popup with one gear's details: labels, icons, base and mix-result stats, per-grade
 * upgrade stats, a skill panel and a 3D model. The static SetDetailGearInfoGUI creates the popup
 * from a prefab and calls ShowDetailGearInfoGUI, which pushes it on PopupManager and fills each
 * part. CloseGUI pops it, runs the stored callback and destroys the object. The tab buttons set a
 * scroll target that Update eases toward each frame, and Update also highlights the tab whose band
 * holds the current scroll value.
 */
using System.Collections.Generic;
using UnityEngine;

public class DetailGearInfoGUI : MonoBehaviour, IPopup
{
	/// <summary>
	/// Points at the most recently created popup; each SetDetailGearInfoGUI call overwrites it.
	/// </summary>
	public static DetailGearInfoGUI _detailGearInfoGUI;

	#region gear info
	public UILabel _skill;
	public UILabel _gear;
	public UILabel _stat;

	public UILabel _hp;
	public UILabel _sp;
	public UILabel _exp;
	public UILabel _workmanship;
	public UILabel _import;
	public UILabel _skillCoolTime;
	public UILabel _missileMinimum;
	public UILabel _missileFullCount;
	public UILabel _identify;

	#endregion

	public UISprite _typeIcon;
	public UISprite _gradeImg;
	public UILabel _level;
	public UILabel _planeName;
	public UILabel _assembleCount;

	public SkillSlotInfoGUI _skillSlot;
	public UISprite _classIcon;

	public GameObject _scrollView;
	public Transform _gearObjPoint;

	[Header("Stat")]
	public StatValueGUI _mainStat;
	public StatValueGUI _resultStat;
	public StatValueGUI[] _gradeStats;
	public StatValueGUI _defaultUpgradeStat; //기본 장비의 업그레이드 스텟

	#region Skill Info
	[Header("Skill")]
	public UILabel _skillName;
	public UILabel _skillType;
	public UISprite _skillIcon;

	public UILabel _skillExp;
	public UILabel _skillSp;
	public UILabel _skillRsetTime;
	public UILabel _skillContinueTime;
	public UILabel _skillEnableLevel;
	#endregion

	#region auto scroll
	public UIScrollBar _infoScrollBar;

	/// <summary>
	/// Value Update eases the info scroll bar toward while _autoScroll is set; the skill, gear and
	/// stat buttons set 0, 0.4 and 1.
	/// </summary>
	private float _targetScrollValue = 0.5f;
	private bool _autoScroll = false;
	//tab choice
	public GameObject _skillTabChoice;
	public GameObject _gearTabChoice;
	public GameObject _statTabChoice;
	#endregion

	#region left/right Button

	[Header("Left/Right Button")]
	public GameObject _left;
	public GameObject _right;

	#endregion

	/// <summary>
	/// Gear being shown, kept so the skill slot buttons can read its skill kinds later.
	/// </summary>
	private PlaneInfo _planeInfo;

	/// <summary>
	/// Run by CloseGUI after the Pop and before the object is destroyed; may be null.
	/// </summary>
	private EventCall closeCallback;

	public IPopup getInstance()
	{
		return this;
	}

	public void Close()
	{
		CloseGUI();
	}

	public void CloseGUI()
	{
		// Pairs with the Push in ShowDetailGearInfoGUI and runs before the callback.
		PopupManager.getInstance.Pop();

		if (closeCallback != null)
		{
			closeCallback();
		}

		Destroy(gameObject);	// cell gui의 경우 나의 지휘소에서 변경 될 수도 있기때문에 인스턴스를 삭제하게한다
	}


	/// <summary>
	/// Creates a new instance from the prefab under guiRoot with identity local position, scale and
	/// rotation. isMixResult decides whether the total-stat row is shown.
	/// </summary>
	public static void SetDetailGearInfoGUI(PlaneInfo planeInfo, Transform guiRoot, bool isMixResult, EventCall closeCallback)
	{
		Transform gui = Instantiate(Resources.Load<GameObject>("Prefab/GUI/DetailGearInfo")).transform;
		gui.parent = guiRoot;
		gui.localPosition = Vector3.zero;
		gui.localScale = Vector3.one;
		gui.localRotation = Quaternion.identity;

		_detailGearInfoGUI = gui.GetComponent<DetailGearInfoGUI>();
		// The sprite name is "Class_" followed by the gearClass value as text.
		_detailGearInfoGUI._classIcon.spriteName = "Class_" + planeInfo.gearClass;

		_detailGearInfoGUI.ShowDetailGearInfoGUI(planeInfo, isMixResult);
		// Set after ShowDetailGearInfoGUI returns; only CloseGUI reads it.
		_detailGearInfoGUI.closeCallback = closeCallback;

		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._popupView);
	}

	private void ShowDetailGearInfoGUI(PlaneInfo planeInfo, bool isMixResult)
	{
		// The matching Pop is in CloseGUI.
		PopupManager.getInstance.Push(this);

		_planeInfo = planeInfo;

		gameObject.SetActive(true);

		_skill.text = TextLanguage.GetText("Skill");
		_gear.text = TextLanguage.GetText("Gear");
		_stat.text = TextLanguage.GetText("Stat");

		_hp.text = TextLanguage.GetText("HP");
		_sp.text = TextLanguage.GetText("SP");
		_exp.text = TextLanguage.GetText("ExpBonus");
		_workmanship.text = TextLanguage.GetText("WorkmanshipBonus");
		_import.text = TextLanguage.GetText("ImportBonus");
		_skillCoolTime.text = TextLanguage.GetText("SkillCoolTime");
		_missileMinimum.text = TextLanguage.GetText("MissileMinimum");
		_missileFullCount.text = TextLanguage.GetText("MissileFullCount");
		_identify.text = TextLanguage.GetText("Identify");

		_typeIcon.spriteName = Calculator.GetGearTypeIconName(planeInfo);

		_typeIcon.color = Calculator.GearAssembleCountToColor(planeInfo.assembleCount);

		_gradeImg.spriteName = Calculator.GearGradeSpriteName(planeInfo.assembleCount);

		_level.text = planeInfo.level.ToString();
		_planeName.text = TextLanguage.GetText(Calculator.TemplateIDToPrefabName(planeInfo.planeKind));
		_assembleCount.text = planeInfo.assembleCount.ToString();

		_skillSlot.SetSkillSlot(planeInfo);

		_mainStat.SetPlaneStat(planeInfo.defaultStat);

		// Outside a mix result the total-stat row is hidden instead of filled.
		if (isMixResult == false)
		{
			_resultStat.gameObject.SetActive(false);
		}
		else
			_resultStat.SetPlaneStat(planeInfo.TotalStat);

		// Entry 0 of upgradeStat goes to the default upgrade row, and slot i of _gradeStats shows
		// entry i + 1; slots past the end of the list are hidden. Example: with 3 entries, slots 0
		// and 1 show entries 1 and 2, and every later slot is hidden.
		List<PlaneStat> grades = planeInfo.upgradeStat;
		int siblingGrade = 1;
		for (int i = 0; i < _gradeStats.Length; ++i)
		{
			if (siblingGrade < grades.Count)
			{
				_gradeStats[i].gameObject.SetActive(true);
				_gradeStats[i].SetPlaneStat(planeInfo.upgradeStat[siblingGrade]);
			}
			else
			{
				_gradeStats[i].gameObject.SetActive(false);
			}

			++siblingGrade;
		}

		// addPos is the spacing between the first two grade rows, so _gradeStats needs at least
		// two elements. The default row goes Count - 1 steps from the first row, right after the
		// last visible one. With 3 entries it lands at slot 2's position. upgradeStat must not be
		// empty.
		Vector3 addPos = _gradeStats[1].transform.position - _gradeStats[0].transform.position;
		_defaultUpgradeStat.transform.position = _gradeStats[0].transform.position + (grades.Count - 1) * addPos;
		_defaultUpgradeStat.SetPlaneStat(planeInfo.upgradeStat[0]);

		// Picks the skill slot from the gear class. A class value of 1 shows slot 0, and a value
		// of 0 gives -1, which SetSkillInfoGUI also maps to slot 0.
		SetSkillInfoGUI((int)planeInfo.gearClass - 1);


		// Removes the first model left under the model point before the new one is requested.
		if (_gearObjPoint.childCount > 0)
		{
			Destroy(_gearObjPoint.GetChild(0).gameObject);
		}

		// The new model is attached in the SetModel callback.
		PlaneManager.instance.PlaneKindToPrefabInstance(planeInfo.planeKind, new EventGameObjectResult(SetModel));

		// Opens the view on the gear band.
		_targetScrollValue = 0.4f;
		_autoScroll = true;
	}

	private void SetModel(GameObject obj)
	{
		Transform model = obj.transform;
		model.parent = _gearObjPoint;
		// A fixed offset and tilt place the model inside the popup's model area; the scale halves
		// the prefab's own scale.
		model.localPosition = new Vector3(-115f, -20f, -100f);
		model.localEulerAngles = new Vector3(20f, 190f, 0f);
		model.localScale *= 0.5f;

		PlaneModel planeModel = obj.GetComponent<PlaneModel>();
		// Booster effects are turned off when present; models without a PlaneModel or without
		// boosters are left as they are.
		if (planeModel != null && planeModel._boosterEffects != null)
		{
			planeModel._boosterEffects.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Reads _planeInfo.skillKinds[skillIndex], so ShowDetailGearInfoGUI must have set _planeInfo
	/// first and the index must be within that list.
	/// </summary>
	public void SetSkillInfoGUI(int skillIndex)
	{
		if (skillIndex == -1) // max가 선택된 경우 첫번째 스킬을 띄운다.
		{
			skillIndex = 0;
		}

		SkillKind skillKind = _planeInfo.skillKinds[skillIndex];


		// A real skill fills every field from its SkillInfo. Cool time and continue time are cast
		// to int, so 4.8 seconds shows as 4.
		if (skillKind != SkillKind.None)
		{
			SkillInfo skillInfo = SkillManager.instance.GetSkillInfo(skillKind);

			_skillName.text = TextLanguage.GetText(skillKind.ToString());
			_skillType.text = TextLanguage.GetText(skillInfo.skillType.ToString());
			_skillExp.text = TextLanguage.GetText(skillKind.ToString() + "Exp");
			_skillSp.text = string.Format(TextLanguage.GetText("SkillSP"), skillInfo.consumeSp);
			_skillRsetTime.text = string.Format(TextLanguage.GetText("SkillReuseTime"), (int)skillInfo.coolTime);
			_skillContinueTime.text = string.Format(TextLanguage.GetText("SkillContinueTime"), (int)skillInfo.continueTime);
			_skillEnableLevel.text = string.Format(TextLanguage.GetText("SkillNeedLevel"), skillInfo.enableLevel);

			_skillIcon.spriteName = skillKind.ToString();
		}
		else
		{
			// For SkillKind.None only the name is looked up, and the other fields and the icon are
			// cleared.
			_skillName.text = TextLanguage.GetText(skillKind.ToString());
			_skillType.text = string.Empty;
			_skillExp.text = string.Empty;
			_skillSp.text = string.Empty;
			_skillRsetTime.text = string.Empty;
			_skillContinueTime.text = string.Empty;
			_skillEnableLevel.text = string.Empty;

			_skillIcon.spriteName = string.Empty;
		}

	}

	/// <summary>
	/// Slot buttons 1 to 4 map to indices 0 to 3.
	/// </summary>
	public void SkillSlot1()
	{
		SetSkillInfoGUI(0);
	}

	public void SkillSlot2()
	{
		SetSkillInfoGUI(1);
	}
	
	public void SkillSlot3()
	{
		SetSkillInfoGUI(2);
	}
	
	public void SkillSlot4()
	{
		SetSkillInfoGUI(3);
	}

	/// <summary>
	/// Tab buttons only set a target; Update moves the scroll bar.
	/// </summary>
	public void SkillButton()
	{
		_targetScrollValue = 0f;
		_autoScroll = true;
	}

	public void GearButton()
	{
		_targetScrollValue = 0.4f;
		_autoScroll = true;
	}

	public void StatButton()
	{
		_targetScrollValue = 1f;
		_autoScroll = true;
	}



	private void Update()
	{
		if (_autoScroll)
		{
			// Each frame moves the bar deltaTime * 10 of the remaining distance and snaps once
			// within 0.1. Example at 60 fps from 1 toward 0.4: the factor is about 0.17, giving
			// about 0.90, 0.82, 0.75 and so on down to about 0.497, where the bar jumps to 0.4 and
			// auto scroll stops.
			if (_targetScrollValue != _infoScrollBar.value)
			{
				_infoScrollBar.value = Mathf.Lerp(_infoScrollBar.value, _targetScrollValue, Time.deltaTime * 10f);

				if (Mathf.Abs(_targetScrollValue - _infoScrollBar.value) <= 0.1f)
				{
					_infoScrollBar.value = _targetScrollValue;
					_autoScroll = false;
				}
			}
		}

		// Highlights the tab whose band holds the current value: up to 0.3 for skill, up to 0.6
		// for gear and up to 1 for stat. The button targets 0, 0.4 and 1 each fall inside their
		// own band. The activeSelf checks avoid toggling the markers every frame.
		if (_infoScrollBar.value <= 0.3f)
		{
			_skill.alpha = 1f;
			_gear.alpha = 0.5f;
			_stat.alpha = 0.5f;

			if (!_skillTabChoice.activeSelf)
			{
				_skillTabChoice.SetActive(true);
				_gearTabChoice.SetActive(false);
				_statTabChoice.SetActive(false);
			}
		}
		else if (_infoScrollBar.value <= 0.6f)
		{
			_skill.alpha = 0.5f;
			_gear.alpha = 1f;
			_stat.alpha = 0.5f;

			if (!_gearTabChoice.activeSelf)
			{
				_skillTabChoice.SetActive(false);
				_gearTabChoice.SetActive(true);
				_statTabChoice.SetActive(false);
			}
		}
		else if (_infoScrollBar.value <= 1f)
		{
			_skill.alpha = 0.5f;
			_gear.alpha = 0.5f;
			_stat.alpha = 1f;

			if (!_statTabChoice.activeSelf)
			{
				_skillTabChoice.SetActive(false);
				_gearTabChoice.SetActive(false);
				_statTabChoice.SetActive(true);
			}
		}
	}




	/// <summary>
	/// Shows only the right arrow at the start (below 0.01), only the left arrow at the end (above
	/// 0.99), and both arrows in between.
	/// </summary>
	public void UpdateLeftRightButton(float scrollValue)
	{
		if (scrollValue < 0.01f)
		{
			_left.SetActive(false);
			_right.SetActive(true);
		}
		else if (scrollValue > 0.99f)
		{
			_left.SetActive(true);
			_right.SetActive(false);
		}
		else
		{
			_left.SetActive(true);
			_right.SetActive(true);
		}
	}
}
