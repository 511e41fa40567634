// Stand-in for NGUI's UITable: lists its active children; laying them out is the renderer's part.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public bool repositionNow;

	public List<Transform> GetChildList()
	{
		var list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
			if (transform.GetChild(i).gameObject.activeSelf)
				list.Add(transform.GetChild(i));
		return list;
	}

	void LateUpdate()
	{
		repositionNow = false;
	}
}
