using UnityEngine;

/// <summary>
/// The home shop screen; the top bar hides it while the exchange is open and shows it again after.
/// </summary>
public class HomeShopingGUI : MonoBehaviour
{
	private static HomeShopingGUI _instance;

	public static HomeShopingGUI Instance
	{
		get { return _instance; }
	}

	public GameObject _guiObj;
	public Transform _gearPoint;

	void Awake()
	{
		_instance = this;
	}
}
