using UnityEngine;

/// <summary>
/// The special package offer; its close button runs closeCallback and removes it.
/// </summary>
public class SpecialPackageGUI : MonoBehaviour
{
	public EventCall closeCallback;

	public void CloseButton()
	{
		if (closeCallback != null)
			closeCallback();

		Destroy(gameObject);
	}
}
