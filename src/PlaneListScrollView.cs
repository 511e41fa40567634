using UnityEngine;

/// <summary>
/// The plane list's scroll view; while one exists, screens that cover it hide it and show it again after.
/// </summary>
public class PlaneListScrollView : MonoBehaviour
{
	public static PlaneListScrollView _planeListScrollView;

	void Awake()
	{
		_planeListScrollView = this;
	}
}
