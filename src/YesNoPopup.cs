/*
 * A popup with either yes and no buttons or a single confirm button; SetMessage fills it and
 * pushes it onto PopupManager's stack. Each button pops the stack, hides the popup and then runs
 * its stored callback, if any. Close, used for back-key dismissal, presses the single button when
 * it is shown and otherwise presses yes.
 */
using UnityEngine;

public class YesNoPopup : MonoBehaviour,IPopup {
	[Header("Icon Image")]
	public UISprite _icon;
	[Header("Label")]
	public UILabel _message;
	public UILabel _yesButton;
	public UILabel _noButto;
	public UILabel _identifyBtn;
	[Header("GameObject/UI Button")]
	public UIButton _yesBtn;
	public UIButton _noBtn;
	public GameObject _identityButton;

	private EventCall yesButtonCallback;
	private EventCall noButtonCallback;
	private EventCall identifyButtonCallback;


	
	public IPopup getInstance()
	{
		return this;
	}
	

	public void Close()
	{
		if(_identityButton.activeSelf)
			IdentifyButton();
		else
			YesButton();
	}



	/// <summary>
	/// Two-button mode is used only when both texts are non-empty. Otherwise the single button
	/// takes the yes text and callback when yesText is non-empty, else the no text and callback.
	/// </summary>
	public void SetMessage(string message, string yesText, string noText, EventCall yesCallBack, EventCall noCallback, NGUIText.Alignment alignment = NGUIText.Alignment.Left, int fontSize = 25, string iconName = "icon_exclamation")
	{
		// Pushed on every call, so every SetMessage must be matched by exactly one button press
		// for the stack's Pop to balance.
		PopupManager.getInstance.Push(this);

		if( yesText != string.Empty && noText != string.Empty )
		{
			// 확인/취소 버튼 텍스쳐 변경
			_yesBtn.normalSprite = "btn_simple_DG";
			_yesBtn.hoverSprite = "btn_simple_DG_over";
			_yesBtn.pressedSprite = "btn_simple_DG_over";
			_noBtn.normalSprite = "btn_simple_O";
			_noBtn.hoverSprite = "btn_simple_O_over";
			_noBtn.pressedSprite = "btn_simple_O_over";

			_yesBtn.gameObject.SetActive(true);
			_yesButton.text = yesText;
			yesButtonCallback = yesCallBack;
			_noBtn.gameObject.SetActive(true);
			_noButto.text = noText;
			noButtonCallback = noCallback;
			
			if(_identityButton != null)
				_identityButton.gameObject.SetActive(false);
		}
		else
		{
			// 확인 버튼 텍스쳐 변경
			_noBtn.normalSprite = "btn_simple_O";
			_noBtn.hoverSprite = "btn_simple_O_over";
			_noBtn.pressedSprite = "btn_simple_O_over";

			_yesBtn.gameObject.SetActive(false);
			_noBtn.gameObject.SetActive(false);
			
			_identityButton.SetActive(true);

			if(yesText != string.Empty)
			{
				_identifyBtn.text = yesText;
				identifyButtonCallback = yesCallBack;
			}
			else
			{
				_identifyBtn.text = noText;
				identifyButtonCallback = noCallback;
			}
		}
		
		_message.text = message;
		_message.alignment = alignment;
		_message.fontSize = fontSize;
		
		if(_icon != null)
			_icon.spriteName = iconName;
	}

	public void YesButton()
	{
		// Popped and hidden before the callback runs, so the stack no longer holds this popup
		// while the callback executes.
		PopupManager.getInstance.Pop();
		gameObject.SetActive(false);

		if(yesButtonCallback != null)
			yesButtonCallback.Invoke();
	}

	public void NoButton()
	{
		PopupManager.getInstance.Pop();
		gameObject.SetActive(false);

		if(noButtonCallback != null)
			noButtonCallback.Invoke();	
	}

	public void IdentifyButton()
	{
		PopupManager.getInstance.Pop();
		gameObject.SetActive(false);

		if(identifyButtonCallback != null)
			identifyButtonCallback.Invoke();			
	}
}
