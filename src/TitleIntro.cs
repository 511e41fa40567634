using UnityEngine;

/// <summary>
/// The title's intro shown behind the account screen until the game leaves it.
/// </summary>
public class TitleIntro : MonoBehaviour
{
	private static TitleIntro _instance;

	public static TitleIntro instance
	{
		get { return _instance; }
	}

	void Awake()
	{
		_instance = this;
	}

	public void EndIntro()
	{
		gameObject.SetActive(false);
	}
}
