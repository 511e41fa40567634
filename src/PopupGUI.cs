using UnityEngine;

/// <summary>
/// A popup screen that sits on the popup stack while it is shown.
/// </summary>
public class PopupGUI : MonoBehaviour, IPopup
{
	public IPopup getInstance()
	{
		return this;
	}

	protected void Open()
	{
		PopupManager.getInstance.Push(this);
		gameObject.SetActive(true);
	}

	public void Close()
	{
		PopupManager.getInstance.Pop();
		gameObject.SetActive(false);
	}
}
