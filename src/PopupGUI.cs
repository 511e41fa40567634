using UnityEngine;

/// <summary>
/// A popup screen that sits on the popup stack, once, while it is shown.
/// </summary>
public class PopupGUI : MonoBehaviour, IPopup
{
	public IPopup getInstance()
	{
		return this;
	}

	protected void Open()
	{
		if (PopupManager.getInstance.GetTop() != (IPopup)this)
			PopupManager.getInstance.Push(this);
		gameObject.SetActive(true);
	}

	public virtual void Close()
	{
		if (PopupManager.getInstance.GetTop() == (IPopup)this)
			PopupManager.getInstance.Pop();
		gameObject.SetActive(false);
	}
}
