// Stand-in for the Exploder plug-in's ExploderUtils: an object's centre (of its parts' positions, as nothing is
// drawn) and activating a whole hierarchy.
using UnityEngine;

namespace Exploder
{
	public static class ExploderUtils
	{
		public static Vector3 GetCentroid(GameObject obj)
		{
			Transform[] parts = obj.GetComponentsInChildren<Transform>(true);
			Vector3 sum = Vector3.zero;
			foreach (Transform part in parts)
				sum += part.position;
			return sum / parts.Length;
		}

		public static void SetActiveRecursively(GameObject obj, bool status)
		{
			foreach (Transform child in obj.transform)
				SetActiveRecursively(child.gameObject, status);
			obj.SetActive(status);
		}
	}
}
