/*
 * Runs the gamble shop screen. Jewels buy a random gear and gold buys a random item from
 * fixed-price slots, gold unlocks the second slot of each row, and jewels refresh the stock. Each
 * purchase goes through a confirm popup, then GambleSystem.CheckToRefreshTimeGamble with a
 * follow-up method. That method checks and spends the money, then asks GambleSystem to open the
 * slot, with FinishBuyGear or FinishBuyItem as the result handler. _containIndex carries the
 * clicked slot from the click to that follow-up. GambleSystem.isLock decides whether the lock box
 * or slot 1 of each row is shown.
 */
using UnityEngine;
using System;

namespace DuelX
{
    public class Gamble : StateBase, IPopup
    {
        public UILabel _title;

        public UILabel _itemRefreshTime;
        public UILabel _refreshTime;
        public UILabel _refresh;
        //----------------------
        public UILabel[] _gambleGear;
        public UILabel[] _gambleGearPrice;
        //----------------------
        public UILabel[] _gambleItem;
        public UILabel[] _gambleItemPrice;
        //----------------------
        public UILabel _openGold;
        public UILabel _openGoldPrice;
        //----------------------
        public UILabel[] _buy;
        //----------------------
        public GameObject[] _gambleGearContain;

        public GameObject[] _gambleItemContain;

        public GameObject _lockBox;

        public GambleResultGUI _gambleResultGUI;

        /// <summary>
        /// Set by BuyGear or BuyItem and read later by the confirm chain, so it always holds the
        /// slot of the most recent click and a later click overwrites it.
        /// </summary>
        private int _containIndex;

        /// <summary>
        /// These prices are what the methods below charge: gear costs jewels, items and the lock
        /// cost gold, and refresh starts at this many jewels and doubles for each refresh already
        /// made.
        /// </summary>
        private int _gearPrice = 20;
        private int _itemPrice = 150;
        private int _lockOpenPrice = 50;
        private int _defaultRefreshPrice = 1;

        public IPopup getInstance()
        {
            return this;
        }

        public void Close()
        {
            BackButton();
        }

        /// <summary>
        /// The loop bounds are fixed, so the arrays need at least two gear slots, two item slots
        /// and four buy labels, or indexing throws.
        /// </summary>
        void SetLabel()
        {
            _title.text = TextLanguage.GetText("DufeShop");

            _itemRefreshTime.text = TextLanguage.GetText("ItemRefreshTime");

            _refresh.text = TextLanguage.GetText("Refresh");


            for (int i = 0; i < 2; i++)
            {
                _gambleGear[i].text = TextLanguage.GetText("GambleGear");
                _gambleGearPrice[i].text = _gearPrice.ToString();

                _gambleItem[i].text = TextLanguage.GetText("GambleItem");
                _gambleItemPrice[i].text = _itemPrice.ToString();
            }

            _openGold.text = TextLanguage.GetText("GoldOpen");
            _openGoldPrice.text = _lockOpenPrice.ToString();

            for (int i = 0; i < 4; i++)
            {
                _buy[i].text = TextLanguage.GetText("Buy");
            }
        }

        /// <summary>
        /// The lock box shows exactly when GambleSystem reports locked, and slot 1 of each row
        /// shows exactly when it does not, so the two are never visible together.
        /// </summary>
        void ResetGUIState()
        {
            var system = GambleSystem.instance;
            _lockBox.SetActive(system.isLock);
            _gambleGearContain[1].SetActive(!system.isLock);
            _gambleItemContain[1].SetActive(!system.isLock);
        }

        /// <summary>
        /// Unlike SetInitRefreshTimeGUI, this also re-syncs the lock layout through ResetGUIState.
        /// Hour and minute go in unpadded: 9:05 passes "9" and "5".
        /// </summary>
        public void SetRefreshTimeAndGUI(DateTime time)
        {
            _refreshTime.text = string.Format(TextLanguage.GetText("ShopTodayRefreshTime"), time.Hour.ToString(), time.Minute.ToString());
            ResetGUIState();
        }

        /// <summary>
        /// 최초 접속시
        /// </summary>
        public void SetInitRefreshTimeGUI(DateTime time)
        {
            _refreshTime.text = string.Format(TextLanguage.GetText("ShopTodayRefreshTime"), time.Hour.ToString(), time.Minute.ToString());
        }

        public override void Enter()
        {
            // The push gives BackButton's Pop a matching entry.
            PopupManager.getInstance.Push(this);

            gameObject.SetActive(true);

            SetLabel();

            SoundManager.instance.PlayBGMAndEffect(gameState);

            GambleSystem system = GambleSystem.instance;

            // A null follow-up means this check runs on its own and no purchase continues after
            // it.
            system.CheckToRefreshTimeGamble(null);
        }

        public override void Exit()
        {
            gameObject.SetActive(false);

        }

        public override void Pause()
        {
            gameObject.SetActive(false);
        }

        public override void Resume()
        {
            gameObject.SetActive(true);
        }

        public void BackButton()
        {
            // Pop balances the Push in Enter, and the screen then always returns to Main.
            PopupManager.getInstance.Pop();
            SoundManager.instance.PlayOneShotGUI(SoundManager.instance._button);
            SwitchState(GameState.Main);
        }


        public void BuyGear(GameObject contain)
        {
            // The clicked object is matched by reference against the gear slots, and an object in
            // no slot does nothing. The delegate passed last to YesNoPopup starts the refresh
            // check with GambleSystemInitToBuyGear as its follow-up.
            for (int i = 0; i < _gambleGearContain.Length; i++)
            {
                if (_gambleGearContain[i] == contain)
                {
                    _containIndex = i;
                    MessageBox.instance.YesNoPopup(TextLanguage.GetText("YouBuyThis"), TextLanguage.GetText("Cancel"), TextLanguage.GetText("Identify"), null, delegate
                    {
                        GambleSystem.instance.CheckToRefreshTimeGamble(GambleSystemInitToBuyGear);
                    });
                    break;
                }
            }
        }

        /// <summary>
        /// Charges 20 jewels, asks GambleSystem to open the remembered slot, and counts one
        /// lucky-gear open for the daily mission. The count is added right after the open request,
        /// not in FinishBuyGear. With too few jewels nothing is spent and an offer to get more
        /// jewels opens instead.
        /// </summary>
        private void GambleSystemInitToBuyGear()
        {
            MoneySystem moneySystem = MoneySystem.instance;
            if (moneySystem.GetMoney(MoneyKind.Jewel) >= _gearPrice)
            {
                moneySystem.ConsumeMoney(MoneyKind.Jewel, _gearPrice);
                GambleSystem.instance.OpenGearGamble(_containIndex,FinishBuyGear);

                DailyMissionSystem.instance.dailyMission.AddOpenLuckyGear(1);
            }
            else
            {
                MessageBox.instance.YesNoPopup(TextLanguage.GetText("JewelErrorMessage"), TextLanguage.GetText("Identify"), TextLanguage.GetText("AddJewel"), null, ShopAddJewel);
            }

        }

        void ShopAddJewel()
        {
            StateMainGUI.instance._shopExchange.ShowExchangeGUI(ExchangeUnitKind.Jewel);
        }

        public void BuyItem(GameObject contain)
        {
            // Same lookup as BuyGear, over the item slots, leading to GambleSystemInitToBuyItem.
            for (int i = 0; i < _gambleItemContain.Length; i++)
            {
                if (_gambleItemContain[i] == contain)
                {
                    _containIndex = i;
                    MessageBox.instance.YesNoPopup(TextLanguage.GetText("YouBuyThis"), TextLanguage.GetText("Cancel"), TextLanguage.GetText("Identify"), null, delegate
                    {
                        GambleSystem.instance.CheckToRefreshTimeGamble(GambleSystemInitToBuyItem);
                    });
                    break;
                }
            }
        }

        /// <summary>
        /// The gold version of the gear path at 150 gold. It adds no daily-mission count.
        /// </summary>
        private void GambleSystemInitToBuyItem()
        {
            MoneySystem moneySystem = MoneySystem.instance;
            if (moneySystem.GetMoney(MoneyKind.Gold) >= _itemPrice)
            {
                moneySystem.ConsumeMoney(MoneyKind.Gold, _itemPrice);
                GambleSystem.instance.OpenItemGamble(_containIndex,FinishBuyItem);
            }
            else
            {
                MessageBox.instance.YesNoPopup(TextLanguage.GetText("GoldErrorMessage"), TextLanguage.GetText("Identify"), TextLanguage.GetText("AddGold"), null, ShopAddGold);
            }

        }

        void ShopAddGold()
        {
            StateMainGUI.instance._shopExchange.ShowExchangeGUI(ExchangeUnitKind.Gold);
        }

        public void LockButton()
        {
            // Players below level 35 get only a notice with 35 filled into the message.
            if (PlayerLevelExpData.instance.level < 35)
            {
                MessageBox.instance.YesNoPopup(String.Format(TextLanguage.GetText("MsgPlayerLevelShort"), 35), string.Empty, TextLanguage.GetText("Identify"));
                return;
            }

            // After confirming, 50 gold clears GambleSystem.isLock. The code then shows slot 1 of
            // both rows directly instead of through ResetGUIState, and turns their parent sprites
            // white. With too little gold only an error popup appears and nothing changes.
            MessageBox.instance.YesNoPopup(TextLanguage.GetText("LockOffMessage"), TextLanguage.GetText("Cancel"), TextLanguage.GetText("Identify"), null,  delegate
            {
                MoneySystem moneySystem = MoneySystem.instance;
                if (moneySystem.GetMoney(MoneyKind.Gold) >= _lockOpenPrice)
                {
                    SoundManager.instance.PlayOneShotGUI(SoundManager.instance._shopGoldOpen);
                    moneySystem.ConsumeMoney(MoneyKind.Gold, _lockOpenPrice);
                    GambleSystem.instance.isLock = false;
                    _lockBox.SetActive(false);
                    _gambleGearContain[1].SetActive(true);
                    _gambleItemContain[1].SetActive(true);

                    _gambleGearContain[1].transform.parent.GetComponent<UISprite>().color = Color.white;
                    _gambleItemContain[1].transform.parent.GetComponent<UISprite>().color =Color.white;

                }
                else
                {
                    MessageBox.instance.YesNoPopup(TextLanguage.GetText("GoldErrorMessage"), string.Empty, TextLanguage.GetText("Identify"));
                }
            });
           
        }

        public void RefreshButton()
        {
            // The price is the base doubled once for each refresh already made: with refreshCount
            // 3 it goes 1, 2, 4, 8 jewels. Zero refreshes leave it at 1.
            int price = _defaultRefreshPrice;

            GambleSystem system = GambleSystem.instance;
            if (system.refreshCount > 0)
            {
                for (int i = 0; i < system.refreshCount; i++)
                {
                    price *= 2;
                }
            }

            // The closure captures price, so the amount shown in the message is the amount
            // charged. The opened-gear count fills the message's second slot.
            MessageBox.instance.YesNoPopup(string.Format(TextLanguage.GetText("RefreshMessage"),price, GambleSystem.instance.gearOpenCount), TextLanguage.GetText("Cancel"), TextLanguage.GetText("Identify"),null, delegate
            {
                MoneySystem moneySystem = MoneySystem.instance;
                if (moneySystem.GetMoney(MoneyKind.Jewel) >= price)
                {
                    moneySystem.ConsumeMoney(MoneyKind.Jewel, price);
                    GambleSystem.instance.Refresh();

                    // After GambleSystem.Refresh, the lock layout is redrawn from the system
                    // state.
                    ResetGUIState();
                }
                else
                {
                    MessageBox.instance.YesNoPopup(TextLanguage.GetText("JewelErrorMessage"), string.Empty, TextLanguage.GetText("Identify"));
                }
            });
        }

        void FinishBuyGear(PlaneInfo planeInfo)
        {
            // The result handler for a gear open: the plane goes into the inventory before the
            // result GUI shows it.
            PlaneInventory.instance.AddPlane(planeInfo);


            _gambleResultGUI.SetGearResult(planeInfo);
        }

        void FinishBuyItem(ItemKind itemKind, int count)
        {
            // The ItemKind is converted to NewItemKind for both the inventory and the result
            // display, and the count passes through unchanged.
            ItemManager.instance.AddItemCount(Calculator.ToNewItemKind(itemKind), count);

            _gambleResultGUI.SetItemResult(Calculator.ToNewItemKind(itemKind), count);
        }


    }
}
