/*
 * Opens the exchange shop as a popup, pausing the current state. BackButton closes it, resumes the
 * state and runs the collected close callbacks once. The inner ExchangeGUI is created from a
 * prefab on first use and destroyed on close.
 */
using UnityEngine;

public class Exchange : MonoBehaviour, IPopup
{
	public UILabel _title;

	public ExchangeGUI _exchangeGUI;

	/// <summary>
	/// Multicast delegate: ShowExchangeGUI adds the caller's callback and the main-button restore,
	/// and BackButton clears it after one call.
	/// </summary>
	private EventCall closeGUI;

	public IPopup getInstance()
	{
		return this;
	}

	public void Close()
	{
		BackButton();
	}

	/// <summary>
	/// 구입창 열기
	/// </summary>
	public void ShowExchangeGUI(ExchangeUnitKind unitKind, EventCall closeCallback = null)
	{
		PopupManager.getInstance.Push(this);

		if (closeCallback != null)
			closeGUI += closeCallback;

		
		//StateMainGUI에서 버튼이 보이고 있었다면 다시 보이게 해주고
		//안보이고 있었다면 그대로 아무것도 안해줌
		if (StateMainGUI.instance._buttons.activeSelf)
		{
			StateMainGUI.instance._buttons.SetActive(false);
			closeGUI += () => { StateMainGUI.instance._buttons.SetActive(true); };
		}

		// Jewel exchange needs the purchase system to have finished initializing; otherwise the
		// popup closes at once through BackButton.
		if (!InAppPurchaseSystem.instance._initFinish && unitKind == ExchangeUnitKind.Jewel)
		{
			BackButton();
			return;
		}

		gameObject.SetActive(true);

		DuelX.StateBase.currentState.Pause();

		InstantiateExchangeGUI().InitGUI(unitKind);

		_title.text = TextLanguage.GetText("FriscaExchangeShop");
	}

	/// <summary>
	/// 하드버튼. GUI 닫기
	/// </summary>
	public void BackButton()
	{
		PopupManager.getInstance.Pop();

		// A ScenarioStageGUI left on top of the stack is popped as well.
		if (PopupManager.getInstance.GetTop() is ScenarioStageGUI)
			PopupManager.getInstance.Pop();

		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._button);

		if(_exchangeGUI != null)
			Destroy(_exchangeGUI.gameObject);

		DuelX.StateBase.currentState.Resume();

		if (closeGUI != null)
		{
			closeGUI();
			closeGUI = null;
		}

		gameObject.SetActive(false);
	}

#region Func

	private ExchangeGUI InstantiateExchangeGUI()
	{
		if (_exchangeGUI == null)
		{
			GameObject exchangeObject = Instantiate(Resources.Load<GameObject>("Prefab/GUI/ExchangeGUI"));
			Transform exchange = exchangeObject.transform;
			exchange.parent = transform;

			// Scales the prefab by the screen ratio over 16:9. A 2:1 screen gives 2 / 1.78 ≈ 1.13,
			// and a 4:3 screen gives 1.33 / 1.78 = 0.75.
			float _16_9 = 16f / 9f;

			// 화면 비율을 구한다
			float rate = (float)Screen.width / (float)Screen.height;

			exchange.localScale = Vector3.one * (rate / _16_9);
			exchange.localRotation = Quaternion.identity;
			exchange.localPosition = Vector3.zero;

			_exchangeGUI = exchangeObject.GetComponent<ExchangeGUI>();
			return _exchangeGUI;
		}

		return _exchangeGUI;
	}
#endregion
}
