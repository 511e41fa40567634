using UnityEngine;

/// <summary>
/// The scene's message popups and loading box.
/// </summary>
public class MessageBox : MonoBehaviour
{
	private static MessageBox _instance;

	public static MessageBox instance
	{
		get { return _instance; }
	}

	public YesNoPopup _yesNoPopup;
	public GameObject _loadingBox;
	public UIProgressBar _loadingProgressbar;

	void Awake()
	{
		_instance = this;
	}

	/// <summary>
	/// Shows the yes/no popup; with one of the texts empty it shows a single button.
	/// </summary>
	public void YesNoPopup(string message, string yesText, string noText, EventCall yesCallback = null, EventCall noCallback = null, NGUIText.Alignment alignment = NGUIText.Alignment.Left, int fontSize = 25, string iconName = "icon_exclamation")
	{
		_yesNoPopup.gameObject.SetActive(true);
		_yesNoPopup.SetMessage(message, yesText, noText, yesCallback, noCallback, alignment, fontSize, iconName);
	}

	public void PlayLoadingBox(bool play)
	{
		_loadingBox.SetActive(play);
	}

	/// <summary>
	/// Shows a one-button notice in the given color; its button runs the callback.
	/// </summary>
	public void PlayMessageBox(string message, Color color, EventCall callback, int type, int fontSize)
	{
		YesNoPopup(message, TextLanguage.GetText("Identify"), string.Empty, callback, null, NGUIText.Alignment.Center, fontSize);
		_yesNoPopup._message.color = color;
	}
}
