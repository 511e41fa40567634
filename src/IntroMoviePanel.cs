using UnityEngine;
using System.Collections;

/// <summary>
/// The intro movie (the "Clipping" child of its prefab). When it ends or is skipped it runs closeCallback and
/// removes the movie.
/// </summary>
public class IntroMoviePanel : MonoBehaviour
{
	public float _movieTime = 10f;

	/// <summary>
	/// Set for the intro that opens the game the first time.
	/// </summary>
	public bool _isFirstIntro;

	public EventCall closeCallback;

	void Start()
	{
		StartCoroutine(PlayMovie());
	}

	IEnumerator PlayMovie()
	{
		yield return new WaitForSeconds(_movieTime);
		SkipButton();
	}

	public void SkipButton()
	{
		if (closeCallback != null)
			closeCallback();

		closeCallback = null;
		Destroy(transform.parent.gameObject);
	}
}
