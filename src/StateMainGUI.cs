/*
 * Runs the main lobby HUD: fuel and money labels, buttons that open the message, invite, cloud and
 * exchange screens, and back-key handling. The message, invite and cloud screens pause the current
 * state and hide the money bar and buttons, and get CloseListGUI as their close callback to
 * restore both and resume. ShowGUI fills the labels, and handlers subscribed while enabled keep
 * them current. The exchange buttons hide whichever screen is open, the home shop or the plane
 * list, and reopen it when the exchange closes.
 */
using UnityEngine;
using DuelX;

public class StateMainGUI : MonoBehaviour
{
	static StateMainGUI _instance;
	public static StateMainGUI instance { get{ return _instance; } }
	
	/// <summary>
	/// Registers the singleton and starts hidden until ShowGUI(true).
	/// </summary>
	void Awake()
	{
		_instance = this;
		gameObject.SetActive(false);
	}
	
	public GameObject _moneysRoot;
	public UILabel _playCount;
	public UILabel _gold;
	public UILabel _jewel;
	public UILabel _fuelAddNextTime;

	public Exchange _shopExchange;

	public GameObject _buttons;
	public GameObject _facekbookFriendsBtn;

	/// <summary>
	/// Ignored while the home shop panel is open.
	/// </summary>
	public void OptionButton()
	{
		if(HomeShopingGUI.Instance._guiObj.activeSelf)
			return;
		
		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._popupView);
		
		StateBase.SwitchState(GameState.Option);
	}

	MessageListGUI _msgGUI;
	public void MessageButton()
	{
		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._popupView);

		_moneysRoot.SetActive(false);
		StateBase.currentState.Pause();
		_buttons.SetActive(false);

		// Loaded from Resources on every press and parented to the UI root. The scale corrects for
		// aspect ratio relative to 16:9, e.g. a 4:3 screen gives 1.333/1.778 = 0.75.
		_msgGUI = Instantiate(Resources.Load<GameObject>("Prefab/GUI/MessageListGUI")).GetComponent<MessageListGUI>();
		Transform msgTrans = _msgGUI.transform;
		msgTrans.parent = transform.root;
		float originScale = 16f/9f;
		float newScale = (float)Screen.width/(float)Screen.height;
		msgTrans.localScale = Vector3.one * (newScale/originScale);
		msgTrans.localPosition = Vector3.zero;
		msgTrans.localRotation = Quaternion.identity;

		_msgGUI.ShowMessageGUI(new EventCall(CloseListGUI));
	}

	/// <summary>
	/// Shared close callback for the message, invite and cloud screens: undoes what the opener hid
	/// and resumes the paused state.
	/// </summary>
	public void CloseListGUI()
	{
		_moneysRoot.SetActive(true);
		_buttons.SetActive(true);
		StateBase.currentState.Resume();
	}

	InviteListGUI _inviteGUI;
	public void InviteSNSButton()
	{
		// Same flow as MessageButton, without the open sound and without resetting rotation.
		_moneysRoot.SetActive(false);
		StateBase.currentState.Pause();
		_buttons.SetActive(false);
		
		_inviteGUI = Instantiate(Resources.Load<GameObject>("Prefab/GUI/InviteListGUI")).GetComponent<InviteListGUI>();
		Transform msgTrans = _inviteGUI.transform;
		msgTrans.parent = transform.root;
		float originScale = 16f/9f;
		float newScale = (float)Screen.width/(float)Screen.height;
		msgTrans.localScale = Vector3.one * (newScale/originScale);
		msgTrans.localPosition = Vector3.zero;
		
		_inviteGUI.ShowInviteGUI(new EventCall(CloseListGUI));
	}

	/// <summary>
	/// These return the most recently instantiated lists and stay null until the matching button
	/// has been pressed.
	/// </summary>
	public MessageListGUI messageListGUI { get{ return _msgGUI; } }
	public InviteListGUI inviteListGUI { get{ return _inviteGUI; } }

	public void ShowGUI(bool enable)
	{
		// Activating runs OnEnable, which subscribes the label handlers; the labels are then
		// filled here from the current fuel and money values.
		gameObject.SetActive(enable);

		if(enable)
		{
			// 플레이 카운트 업데이트
			_playCount.text = FuelSystem.instance.fuelCount.ToString();
			// 화폐 업데이트
			var ms = MoneySystem.instance;
			_gold.text = ms.GetMoney(MoneyKind.Gold).ToString();
			_jewel.text = ms.GetMoney(MoneyKind.Jewel).ToString();
			
			// The friends button is visible only while Facebook login is active.
			if(FacebookSystem.facebook.isLogin)
				_facekbookFriendsBtn.SetActive(true);
			else
				_facekbookFriendsBtn.SetActive(false);

			// The cloud button is shown on every ShowGUI(true), always with the Google icon.
			_platformCloudBtn.gameObject.SetActive(true);
			_platformCloudBtn.normalSprite = "GoogleGameIcon";

		}
	}

	public UIButton _platformCloudBtn;
	public void ShowPlatfomeGameServiceGUI()
	{
		SoundManager.instance.PlayButtonSound();
		
		_moneysRoot.SetActive(false);
		StateBase.currentState.Pause();
		_buttons.SetActive(false);
		
		var gui = Instantiate(Resources.Load<GameObject>("Prefab/GUI/PlatformCloudGUI")).GetComponent<PlatformCloudGUI>();
		Transform guiTran = gui.transform;
		guiTran.parent = transform.root;
		float originScale = 16f/9f;
		float newScale = (float)Screen.width/(float)Screen.height;
		guiTran.localScale = Vector3.one * (newScale/originScale);
		guiTran.localPosition = Vector3.zero;
		guiTran.localRotation = Quaternion.identity;
		
		gui.ShowPlatformCloudGUI(new EventCall(CloseListGUI));
	}

	/// <summary>
	/// Handlers for the EventFunction events subscribed in OnEnable.
	/// </summary>
	private void PlayCountUpdate(int value)
	{
		_playCount.text = value.ToString();
	}
	
	private void GoldUpdate(int value)
	{
		_gold.text = value.ToString();
	}
	
	private void JewelUpdate(int value)
	{
		_jewel.text = value.ToString();
	}

	public void OnEnable()
	{
		// Subscriptions here are removed in OnDisable, so the labels only update while visible.
		// The direct call fills the timer label at once instead of waiting for the next event.
		EventFunction.playEnableCountUpdate += PlayCountUpdate;
		EventFunction.goldUpdate += GoldUpdate;
		EventFunction.jewelUpdate += JewelUpdate;

		FuelSystem.instance.setAddFuelNextTime += SetFuelAddNextTime;
		SetFuelAddNextTime(FuelSystem.instance.addFuelNextTime);
	}

	public void OnDisable()
	{
		EventFunction.playEnableCountUpdate -= PlayCountUpdate;
		EventFunction.goldUpdate -= GoldUpdate;
		EventFunction.jewelUpdate -= JewelUpdate;

		FuelSystem.instance.setAddFuelNextTime -= SetFuelAddNextTime;
	}

	void Update()
	{
		// Back key: ignored while a tutorial mission is playing. Otherwise it closes the topmost
		// stacked popup, or asks to quit when none is stacked.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(ScenarioManager.instance.isPlay && ScenarioManager.instance.currentMission.scenarioKind == ScenarioKind.Tutorial)
				return;

			if(PopupManager.getInstance.GetStackCount() == 0)
			{
				// The first callback is null; only the second one calls Application.Quit.
				MessageBox.instance.YesNoPopup(
					TextLanguage.GetText("IsQuit"),
					TextLanguage.GetText("Cancel"), 
					TextLanguage.GetText("Identify"),
					null,
					new EventCall( () => {
					Application.Quit();
				}),
					NGUIText.Alignment.Left,
					25);
			}
			else
			{
				var popup = PopupManager.getInstance.GetTop();
				popup.Close();
			}
		}
	}
	
	// 연료 상점 이벤트
	public void AddEnergyButton()
	{
		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._button);

		// All three money buttons follow this order. An open home shop is hidden and reopened by
		// ShowHomeShopingGUI. Otherwise an existing plane list is hidden and restored by
		// ShowPlaneListGUI. Otherwise closing the exchange just resumes the state.
		if(HomeShopingGUI.Instance._guiObj.activeSelf)
		{
			HomeShopingGUI.Instance._guiObj.SetActive(false);
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Fuel, new EventCall(ShowHomeShopingGUI));
		}
		else if(PlaneListScrollView._planeListScrollView != null)
		{
			PlaneListScrollView._planeListScrollView.gameObject.SetActive(false);
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Fuel, new EventCall(ShowPlaneListGUI));
		}
		else
		{
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Fuel, new EventCall(ClosedExchangeGUI));
		}
	}

	// 골드 상점 이벤트
	public void AddGoldButton()
	{
		// Same routing as AddEnergyButton, for gold.
		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._button);

		if(HomeShopingGUI.Instance._guiObj.activeSelf)
		{
			HomeShopingGUI.Instance._guiObj.SetActive(false);
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Gold, new EventCall(ShowHomeShopingGUI));
		}
		else if(PlaneListScrollView._planeListScrollView != null)
		{
			PlaneListScrollView._planeListScrollView.gameObject.SetActive(false);
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Gold, new EventCall(ShowPlaneListGUI));
		}
		else
		{
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Gold, new EventCall(ClosedExchangeGUI));
		}
	}

	// 젬 상점 이벤트
	public void AddJewelButton()
	{
		// Same routing as AddEnergyButton, for jewels.
		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._button);
		
		if(HomeShopingGUI.Instance._guiObj.activeSelf)
		{
			HomeShopingGUI.Instance._guiObj.SetActive(false);
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Jewel, new EventCall(ShowHomeShopingGUI));
		}
		else if(PlaneListScrollView._planeListScrollView != null)
		{
			PlaneListScrollView._planeListScrollView.gameObject.SetActive(false);
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Jewel, new EventCall(ShowPlaneListGUI));
		}
		else
		{
			_shopExchange.ShowExchangeGUI(ExchangeUnitKind.Jewel, new EventCall(ClosedExchangeGUI));
		}
	}

	/// <summary>
	/// Formats the remaining seconds as m:ss, e.g. 125 gives "2:05"; zero or a negative value
	/// clears the label.
	/// </summary>
	public void SetFuelAddNextTime(int second)
	{
		if(second > 0)
			_fuelAddNextTime.text = string.Format("{0}:{1:D2}", second/60, second%60);
		else
			_fuelAddNextTime.text = string.Empty;
	}

	void ShowHomeShopingGUI()
	{
		// The state stays paused because the shop is shown over it again.
		StateBase.currentState.Pause();
		HomeShopingGUI.Instance._gearPoint.gameObject.SetActive(true);
		HomeShopingGUI.Instance._guiObj.SetActive(true);
	}

	void ShowPlaneListGUI()
	{
		// The static reference is checked again because it can be null by the time the exchange
		// closes.
		if(PlaneListScrollView._planeListScrollView != null)
			PlaneListScrollView._planeListScrollView.gameObject.SetActive(true);
		StateBase.currentState.Resume();
	}

	void ClosedExchangeGUI()
	{
		StateBase.currentState.Resume();
	}
}
