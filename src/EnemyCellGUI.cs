/*
 * Shows one enemy model in the list and, while the cell is pressed, the enemy info popup.
 */
using UnityEngine;

public class EnemyCellGUI : MonoBehaviour
{
	int _templateID;

	/// <summary>
	/// Stores the template ID for OnPress, attaches the model through SetModel and lets the cell
	/// drag the given camera.
	/// </summary>
	public void SetPlane(int templateID, UIDraggableCamera cam)
	{
		_templateID = templateID;

		PlaneManager.instance.PlaneKindToPrefabInstance(templateID, new EventGameObjectResult(SetModel));

		// 드래그 추가
		GetComponent<UIDragCamera>().draggableCamera = cam;
	}

	private void SetModel(GameObject gear)
	{
		Transform model = gear.transform;
		model.parent = transform;
		model.localPosition = new Vector3(0f, 10f, -200f);
		model.localEulerAngles = new Vector3(20f, 190f, 0f);
		model.localScale *= 0.15f;
	}


	void OnPress(bool isDown)
	{
		// Needs the current state to be a ScenarioMap. While pressed, the map scroll view and the
		// optional lod view are hidden and the cell turns red; release reverses all three.
		DuelX.ScenarioMap boardControl = (DuelX.ScenarioMap)DuelX.StateBase.currentState;

		// 항공기의 정보를 출력해준다.
		boardControl._enemyInfoPopupGUI.SetGearInfo(isDown, PlaneManager.instance.GetPlaneInfo(_templateID));

		// 뒤에 배치된 지도마크와 상호작용이 되지 않게 해준다.
		boardControl._chapter1._mapScrollView.gameObject.SetActive(!isDown);
		if (boardControl._chapter1._scenarioInfoGUI._lodView != null)
			boardControl._chapter1._scenarioInfoGUI._lodView.gameObject.SetActive(!isDown);

		if (isDown == true)
		{
			GetComponent<UISprite>().color = Color.red;
		}
		else
		{
			GetComponent<UISprite>().color = Color.white;
		}
	}
}
