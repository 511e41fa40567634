/*
 * Switches the exchange shop among the fuel, gold and jewel lists. Each Set method shows one list
 * and turns its tab's on marker on and the other tabs' off markers on. It also gives the chosen
 * label full alpha and dims the other two to 0.5. InitGUI localizes the three labels and then
 * picks the starting tab.
 */
using UnityEngine;

public class ExchangeGUI : MonoBehaviour
{
	public UILabel _fuel;
	public UILabel _gold;
	public UILabel _jewel;

	public GameObject _fuelListObj;
	public GameObject _goldListObj;
	public GameObject _jewelListObj;
	
	[Header("Fuel On/Off")]
	public GameObject _fuelOn;
	public GameObject _fuelOff;

	[Header("Gold On/Off")]
	public GameObject _goldOn;
	public GameObject _goldOff;

	[Header("Jewel On/Off")]
	public GameObject _jewelOn;
	public GameObject _jewelOff;

	private ExchangeUnitKind _currentUnitKind;

	#region GUI
	public void InitGUI(ExchangeUnitKind initUnitKind)
	{
		_fuel.text = TextLanguage.GetText("Fuel");
		_gold.text = TextLanguage.GetText("Gold");
		_jewel.text = TextLanguage.GetText("Jewel");

		// A kind matching none of the cases leaves the lists and tabs as the prefab set them.
		switch (initUnitKind)
		{
			case ExchangeUnitKind.Jewel:
				SetJewelExchangeGUI();
				break;
			case ExchangeUnitKind.Gold:
				SetGoldExchangeGUI();
				break;
			case ExchangeUnitKind.Fuel:
				SetFuelExchangeGUI();
				break;
		}
	}

	public void SetJewelExchangeGUI()
	{
		// Until purchase system initialization has finished, this returns before changing
		// anything, so the tab shown before stays shown.
		if (!InAppPurchaseSystem.instance._initFinish) return;

		_fuelListObj.SetActive(false);
		_goldListObj.SetActive(false);
		_jewelListObj.SetActive(true);

		_fuelOn.SetActive(false);
		_fuelOff.SetActive(true);
		
		_goldOn.SetActive(false);
		_goldOff.SetActive(true);
		
		_jewelOn.SetActive(true);
		_jewelOff.SetActive(false);

		_fuel.color = new Color(1f, 1f, 1f, 0.5f);
		_gold.color = new Color(1f, 1f, 1f, 0.5f);
		_jewel.color = new Color(1f, 1f, 1f, 1f);
	}

	public void SetGoldExchangeGUI()
	{
		_fuelListObj.SetActive(false);
		_goldListObj.SetActive(true);
		_jewelListObj.SetActive(false);

		_fuelOn.SetActive(false);
		_fuelOff.SetActive(true);
		
		_goldOn.SetActive(true);
		_goldOff.SetActive(false);
		
		_jewelOn.SetActive(false);
		_jewelOff.SetActive(true);

		_fuel.color = new Color(1f, 1f, 1f, 0.5f);
		_gold.color = new Color(1f, 1f, 1f, 1f);
		_jewel.color = new Color(1f, 1f, 1f, 0.5f);
	}

	public void SetFuelExchangeGUI()
	{
		_fuelListObj.SetActive(true);
		_goldListObj.SetActive(false);
		_jewelListObj.SetActive(false);

		_fuelOn.SetActive(true);
		_fuelOff.SetActive(false);
		
		_goldOn.SetActive(false);
		_goldOff.SetActive(true);
		
		_jewelOn.SetActive(false);
		_jewelOff.SetActive(true);

		_fuel.color = new Color(1f, 1f, 1f, 1f);
		_gold.color = new Color(1f, 1f, 1f, 0.5f);
		_jewel.color = new Color(1f, 1f, 1f, 0.5f);
	}
#endregion


}
