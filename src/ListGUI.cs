using UnityEngine;

/// <summary>
/// A list popup of the top bar, on the popup stack while shown; closing it (its close button or the back key) runs
/// the close callback and removes it.
/// </summary>
public class ListGUI : PopupGUI
{
	private EventCall _closeCallback;

	protected void Show(EventCall closeCallback)
	{
		_closeCallback = closeCallback;
		Open();
	}

	public override void Close()
	{
		base.Close();
		if (_closeCallback != null)
			_closeCallback();

		Destroy(gameObject);
	}

	public void CloseButton()
	{
		Close();
	}
}
