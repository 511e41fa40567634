/*
 * Builds a row of enemy cells from plane kinds, lays the row out with a UITable and moves the list
 * camera to its start position.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyListGUI : MonoBehaviour
{
	public UIDraggableCamera _enemyListCam;

	public UITable _table;

	public GameObject _cellPrefab;

	public void SetEnemyList(int[] planeKinds)
	{
		_enemyListCam.GetComponent<UIViewport>().sourceCamera = DuelX.CamControl.camControl.nguiCam;

		// 적 항공기 리스트의 앞에는 스테이지의 방패 마크(current mark)가 붙는 것으로 설정되어 있다. 그 이후부터는 안보이므로.
		for (int i = 0; i < planeKinds.Length; ++i)
		{
			// Kinds of 0 and above 122 get no cell. The x position still uses the original index,
			// and the table repositions the cells.
			if (planeKinds[i] == 0 || planeKinds[i] > 122)
				continue;

			GameObject enemyCell = Instantiate(_cellPrefab);

			Transform cellTransform = enemyCell.transform;
			cellTransform.parent = _table.transform;
			cellTransform.localPosition = new Vector3(i, 0f, 0f);
			cellTransform.localScale = Vector3.one;

			enemyCell.GetComponent<EnemyCellGUI>().SetPlane(planeKinds[i], _enemyListCam);
		}

		// StartCoroutine needs an active object; when this object is inactive, no layout pass is
		// requested here.
		if (gameObject.activeInHierarchy)
			StartCoroutine(Reposition());

	}
	IEnumerator Reposition()
	{
		_table.repositionNow = true;
		// Waits one frame after asking the table to reposition, and only then moves the camera.
		yield return null;
		_enemyListCam.transform.localPosition = Vector3.right * 152.5f;

	}

	/// <summary>
	/// Destroys every child the table reports; Destroy takes effect at the end of the frame.
	/// </summary>
	public void RemoveCell()
	{
		List<Transform> childList = _table.GetChildList();

		for (int i = 0; i < childList.Count; ++i)
		{
			Destroy(childList[i].gameObject);
		}
	}
}
