// Stand-in for NGUI's TypewriterEffect: types its label's text over frames.
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class TypewriterEffect : MonoBehaviour
{
	public int charsPerSecond = 20;

	/// <summary>
	/// The object and method that the end of typing calls, as the scene sets NGUI's onFinished.
	/// </summary>
	public GameObject eventReceiver;
	public string callWhenFinished;

	UILabel mLabel;
	string mFullText = "";
	float mShown;
	bool mActive;

	public bool isActive { get { return mActive; } }

	/// <summary>
	/// Starts typing the label's current text from its first character.
	/// </summary>
	public void ResetToBeginning()
	{
		mLabel = GetComponent<UILabel>();
		mFullText = mLabel.text;
		mShown = 0f;
		mActive = mFullText.Length > 0;
		mLabel.text = string.Empty;
	}

	/// <summary>
	/// Shows the whole text at once.
	/// </summary>
	public void Finish()
	{
		if (!mActive)
			return;
		mActive = false;
		mLabel.text = mFullText;
		OnFinished();
	}

	void OnFinished()
	{
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
			eventReceiver.SendMessage(callWhenFinished);
	}

	void Update()
	{
		if (!mActive)
			return;
		mShown += Time.deltaTime * charsPerSecond;
		int count = Mathf.Min((int)mShown, mFullText.Length);
		mLabel.text = mFullText.Substring(0, count);
		if (count == mFullText.Length)
		{
			mActive = false;
			OnFinished();
		}
	}
}
