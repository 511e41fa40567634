using UnityEngine;

/// <summary>
/// A list popup of the top bar; its close button runs the close callback and removes it.
/// </summary>
public class ListGUI : MonoBehaviour
{
	private EventCall _closeCallback;

	protected void Show(EventCall closeCallback)
	{
		_closeCallback = closeCallback;
		gameObject.SetActive(true);
	}

	public void CloseButton()
	{
		if (_closeCallback != null)
			_closeCallback();

		Destroy(gameObject);
	}
}
