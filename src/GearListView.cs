using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list of planes to pick from, made from its prefab while shown: a cell a plane, the target planes marked.
/// Picking a cell hands its plane on and closes the list.
/// </summary>
public class GearListView : MonoBehaviour
{
	public static GearListView _gearListView;

	public UITable _table;
	public UILabel _cellPrefab;

	private List<PlaneInfo> _planes;
	private Action<PlaneInfo> _onSelect;
	private EventCall _onClose;

	/// <summary>
	/// The list shown, made from the prefab when there is none.
	/// </summary>
	public static GearListView instance
	{
		get
		{
			if (_gearListView == null)
			{
				_gearListView = Instantiate(Resources.Load<GameObject>("Prefab/GUI/GearListView")).GetComponent<GearListView>();
			}
			return _gearListView;
		}
	}

	public void ShowGearListGUI(List<PlaneInfo> planes, List<PlaneInfo> targets, Action<PlaneInfo> onSelect, EventCall onClose)
	{
		_planes = planes;
		_onSelect = onSelect;
		_onClose = onClose;

		foreach (PlaneInfo plane in planes)
		{
			UILabel cell = Instantiate(_cellPrefab);
			cell.transform.parent = _table.transform;
			cell.text = TextLanguage.GetText(Calculator.TemplateIDToPrefabName(plane.planeKind));
			cell.color = targets.Contains(plane) ? Color.yellow : Color.white;
		}
		_table.repositionNow = true;
	}

	public void SelectButton(GameObject cell)
	{
		PlaneInfo plane = _planes[_table.GetChildList().IndexOf(cell.transform)];
		_onSelect(plane);
		CloseButton();
	}

	public void CloseButton()
	{
		DestroyGUI();
		_onClose();
	}

	public void DestroyGUI()
	{
		_gearListView = null;
		Destroy(gameObject);
	}
}
