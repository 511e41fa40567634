// Stand-in for the PoolingSystem plug-in: places pooled copies of named effects. The effects' art is not here, so
// a copy is a blank placeholder object named after the effect; an inactive one is reused before making another.
using System.Collections.Generic;
using UnityEngine;

public class PoolingSystem
{
	static readonly PoolingSystem instance = new PoolingSystem();
	readonly List<GameObject> pool = new List<GameObject>();

	public static PoolingSystem Instance
	{
		get { return instance; }
	}

	public GameObject InstantiateAPS(string itemType, Vector3 itemPosition, Quaternion itemRotation)
	{
		pool.RemoveAll(o => o == null);
		GameObject item = pool.Find(o => o.name == itemType && !o.activeSelf);
		if (item == null)
		{
			item = new GameObject(itemType);
			pool.Add(item);
		}
		item.transform.position = itemPosition;
		item.transform.rotation = itemRotation;
		item.SetActive(true);
		return item;
	}
}
