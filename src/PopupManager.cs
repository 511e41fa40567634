using System.Collections.Generic;

/// <summary>
/// The stack of open popups, top last. The back key closes the top one.
/// </summary>
public class PopupManager
{
	private static readonly PopupManager _instance = new PopupManager();

	public static PopupManager getInstance
	{
		get { return _instance; }
	}

	private readonly List<IPopup> _stack = new List<IPopup>();

	public void Push(IPopup popup)
	{
		_stack.Add(popup);
	}

	/// <summary>
	/// Removes the top popup; does nothing when the stack is empty.
	/// </summary>
	public void Pop()
	{
		if (_stack.Count > 0)
			_stack.RemoveAt(_stack.Count - 1);
	}

	/// <summary>
	/// The top popup, or null when the stack is empty.
	/// </summary>
	public IPopup GetTop()
	{
		return _stack.Count > 0 ? _stack[_stack.Count - 1] : null;
	}

	public int GetStackCount()
	{
		return _stack.Count;
	}
}
