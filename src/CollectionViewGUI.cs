using UnityEngine;

/// <summary>
/// The gear collection screen; its close button hides it and runs the close callback.
/// </summary>
public class CollectionViewGUI : MonoBehaviour
{
	private static CollectionViewGUI _instance;

	public static CollectionViewGUI instance
	{
		get { return _instance; }
	}

	private EventCall _closeCallback;

	void Awake()
	{
		_instance = this;
		gameObject.SetActive(false);
	}

	public void ShowGearListGUI(EventCall closeCallback, string filter)
	{
		_closeCallback = closeCallback;
		gameObject.SetActive(true);
	}

	public void CloseButton()
	{
		gameObject.SetActive(false);
		if (_closeCallback != null)
			_closeCallback();
	}
}
