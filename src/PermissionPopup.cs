/*
 * Shows a popup and runs the callback given to Show once on Hide; a second Hide calls nothing, and
 * a new Show drops an unused callback uncalled.
 */
using UnityEngine;

public class PermissionPopup : MonoBehaviour
{
	private System.Action callback;
	
	public void Show(System.Action hideCallback = null)
	{
		callback = hideCallback;
		gameObject.SetActive(true);
	}

	public void Hide()
	{
		if(callback != null)
		{
			callback();
			callback = null;
		}
		
		gameObject.SetActive(false);
	}
}
