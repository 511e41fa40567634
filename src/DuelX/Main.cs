/*
 * The main menu state. On start it grants a random daily bonus at most once per calendar day,
 * tracked in PlayerPrefs, and offers week attendance from that bonus popup. Until mission "113" is
 * complete, entering this state only plays an intro movie whose close starts that mission. After
 * that, Enter sets up the player plane, camera, background and the level and experience display.
 * The menu buttons gate access: Shop, Gamble and Collection need scenario "3" reward completion,
 * PVP needs level 10, and Info needs at least one plane.
 */
using UnityEngine;
using DuelX;
using System.Collections.Generic;
using Brasavel;

namespace DuelX
{
    public class Main : StateBase
    {
        public UILabel _playerName;
        public UILabel _playerLevel;
        public UILabel _playerExp;
        public UISlider _playerExpProgress;

        public UILabel _pvp;
        public UILabel _play;

        public GameObject _hangar;
        public GameObject _shop;
        public GameObject _gamble;
        public GameObject _ranking;
        public GameObject _collection;

        #region Daily Reward

        [Space]
        [Header("Daily Mission")]

        public UILabel _dailyMsLabel;
        public UILabel _dailyMsExp;
        public GameObject _dailyMsRwdBtn;
        public UILabel _dailyRwdBtnLabel;

        [Space]
        [Header("Special Package")]

        public UILabel _specialPackageLabel;

        #endregion

        void Start()
        {
            // Start runs once per component, so the bonus check does not repeat on each Enter or
            // Resume.
            ShowDailyBonusAndWeekAttendance();
        }

        public void SetLabel()
        {
            _pvp.text = TextLanguage.GetText("PVP");
            _play.text = TextLanguage.GetText("PLAY");

            _dailyMsLabel.gameObject.SetActive(true);

            var dailyMsSystem = DailyMissionSystem.instance;

            _dailyMsLabel.text = TextLanguage.GetText("DailyMs");
            // Shows the mission kind's text, a line break, then count and max, so 3 of 5 reads
            // "3/5".
            _dailyMsExp.text = string.Format("{0}\n{1}/{2}", TextLanguage.GetText(dailyMsSystem.dailyMissionKind.ToString()),dailyMsSystem.dailyMission.count,dailyMsSystem.dailyMission.maxCount);

            // The reward button appears only when the mission is finished and its reward has not
            // been taken.
            if (!dailyMsSystem.dailyMission.isReward &&dailyMsSystem.dailyMission.IsMissionFinish())
            {
                _dailyMsRwdBtn.SetActive(true);
                _dailyRwdBtnLabel.text = TextLanguage.GetText("GetReward");
            }
            else
            {
                _dailyMsRwdBtn.SetActive(false);
            }

            _specialPackageLabel.text = TextLanguage.GetText("SPkg");
        }

        public override void Enter()
        {
            SetLabel();

            // Until mission "113" is complete, only the intro movie is spawned under the root.
            // This object is not activated and no plane is set up.
            if (!ScenarioManager.instance.CheckMissionCompleteState("113"))
            {
                GameObject prefab = Resources.Load<GameObject>("Prefab/DirectionObject/IntroMovie");
                GameObject obj = Instantiate(prefab);
                Transform trans = obj.transform;
                trans.parent = transform.root;

                float cameraRatio = 16.0F / 9.0F;
                // The movie is scaled by the screen aspect over 16:9. A 2160 by 1080 screen gives
                // 2.0 / 1.778, about 1.125, and a 16:9 screen gives 1.
                float ratio = (float)Screen.width / (float)Screen.height;

                trans.localScale = Vector3.one * (ratio / cameraRatio);
                trans.localRotation = Quaternion.identity;
                trans.localPosition = Vector3.zero;

                IntroMoviePanel movie = trans.FindChild("Clipping").GetComponent<IntroMoviePanel>();
                movie._isFirstIntro = true;

                movie.closeCallback = delegate
                {
                    ScenarioManager.instance.PlayMission("113");
                };
            }
            else
            {
                SoundManager.instance.PlayBGMAndEffect(gameState);

                gameObject.SetActive(true);

                // The player plane is created if missing, then set to NonControl and passed to
                // Init(true) on every entry.
                if (PlayFighterManager.instance.player == null)
                {
                    PlayFighterManager.instance.player = PlaneManager.instance.CreatePlayerPlane(PlaneInventory.instance.currentPlaneInfo, Vector3.zero, true);
                }

                PlayFighterManager.instance.player.state = FighterState.NonControl;

                Fighter playFighter = PlayFighterManager.instance.player;
                playFighter.Init(true);
                CamControl.camControl.camMode = CamMode.Acceleration;

                BackgroundManager.instance.Reset(false, BackgroundKind.Map13, ObstacleKind.Null);

                StateMainGUI.instance.ShowGUI(true);

                PlayerLevelExpData playerLevelExp = PlayerLevelExpData.instance;

                _playerLevel.text = playerLevelExp.level.ToString();
                _playerName.text = Profile.instance.currentNickname;

                // At max level the bar is simply full. Below it, the bar shows current experience
                // over the experience needed for the next level.
                if (LevelExpData.GetMaxLevel() != playerLevelExp.level)
                {
                    _playerExpProgress.value = (float)(playerLevelExp.currentLevelExp / playerLevelExp.nextLevelNeedExp);
                }
                else
                {
                    _playerExpProgress.value = 1.0f;
                }

                // The percent truncates, so 0.456 shows 45 and a full bar shows 100.
                _playerExp.text = ((int)(_playerExpProgress.value * 100)).ToString();
            }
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
            // Rerunning Enter refreshes labels and the experience bar on return. While mission
            // "113" is pending, it spawns another intro movie, and SetActive(true) still shows
            // this object.
            Enter();

            gameObject.SetActive(true);
        }

        public void GetDailyReward()
        {
            // The button hides only when GetReward reports success, so a failed claim leaves it
            // available.
            if (DailyMissionSystem.instance.GetReward())
            {
                _dailyMsRwdBtn.SetActive(false);
            }
        }

        public void PlayButton()
        {
            SoundManager.instance.PlayButtonSound();
            SwitchState(GameState.ScenarioMap);
        }

        public void InfoButton()
        {
            SoundManager.instance.PlayButtonSound();
            // With no planes, the button plays its sound and does nothing else.
            if (PlaneInventory.instance.planes.Count > 0)
            {
                SwitchState(GameState.Info);
            }
        }

        public void ShopButton()
        {
            SoundManager.instance.PlayButtonSound();
            // Shop, Gamble and Collection share this scenario "3" check and the same left-aligned
            // notice.
            if (!ScenarioManager.instance.scenarioData["3"]._rewardCompletion)
            {
                MessageBox.instance.YesNoPopup(TextLanguage.GetText("MsgScenario3ClearCondition"), string.Empty, TextLanguage.GetText("Identify"),null,null, NGUIText.Alignment.Left, 25, "icon_exclamation");
                return;
            }

            SwitchState(GameState.Shop);
        }

        public void RankButton()
        {
        }

        public void PVPButton()
        {
            SoundManager.instance.PlayButtonSound();
            // PVP needs level 10, and the same number is formatted into the notice.
            if (PlayerLevelExpData.instance.level >= 10)
            {
                SwitchState(GameState.PVP);
            }
            else
            {
                MessageBox.instance.YesNoPopup(System.String.Format(TextLanguage.GetText("MsgPlayerLevelShort"), 10), string.Empty, TextLanguage.GetText("Identify"));
            }
        }

        public void GambleButton()
        {
            SoundManager.instance.PlayButtonSound();

            if (!ScenarioManager.instance.scenarioData["3"]._rewardCompletion)
            {
                MessageBox.instance.YesNoPopup(TextLanguage.GetText("MsgScenario3ClearCondition"), string.Empty, TextLanguage.GetText("Identify"),null,null, NGUIText.Alignment.Left, 25, "icon_exclamation");
                return;
            }
            SwitchState(GameState.Gamble);
        }

        public void CollectionButton()
        {
            SoundManager.instance.PlayButtonSound();

            if (!ScenarioManager.instance.scenarioData["3"]._rewardCompletion)
            {
                MessageBox.instance.YesNoPopup(TextLanguage.GetText("MsgScenario3ClearCondition"), string.Empty, TextLanguage.GetText("Identify"),null,null, NGUIText.Alignment.Left, 25, "icon_exclamation");
                return;
            }

            // The callback resumes whatever currentState holds when the collection closes. Pause
            // then hides this object while the collection is open.
            CollectionViewGUI.instance.ShowGearListGUI(delegate { currentState.Resume(); }, "All");
            Pause();
        }

        void ShowDailyBonusAndWeekAttendance()
        {
            //일일보너스 지급
            int year = System.DateTime.Now.Year; //연도
            // With no saved values, year and month default to now but day defaults to one less, so
            // the first run always differs and grants a bonus; on the first of the month that
            // default is 0, which still differs.
            int loginYear = PlayerPrefs.GetInt("SAVE_DAILY_REWARD_YEAR", System.DateTime.Now.Year);

            int month = System.DateTime.Now.Month; //월
            int loginMonth = PlayerPrefs.GetInt("SAVE_DAILY_REWARD_MONTH", System.DateTime.Now.Month);

            int day = System.DateTime.Now.Day; //일
            int loginDay = PlayerPrefs.GetInt("SAVE_DAILY_REWARD_DAY", System.DateTime.Now.Day - 1);

            // Any differing part of the date counts as a new day. Today is saved before the
            // reward, so restarting on the same day grants nothing.
            if ((day != loginDay) || (month != loginMonth) || (year != loginYear))
            {
                //마지막 로그인 저장
                PlayerPrefs.SetInt("SAVE_DAILY_REWARD_YEAR", year);
                PlayerPrefs.SetInt("SAVE_DAILY_REWARD_MONTH", month);
                PlayerPrefs.SetInt("SAVE_DAILY_REWARD_DAY", day);
                PlayerPrefs.Save();

                // The integer Range excludes its upper bound, giving 0 to 4, one for each case
                // below.
                int randomIndex = UnityEngine.Random.Range(0, 5);

                switch (randomIndex)
                {
                    case 0: // jewel
                        MoneySystem.instance.AddMoney(MoneyKind.Jewel, 10);
                        // Each bonus popup passes WeekReward as its delegate, so attendance is
                        // offered only on days a bonus is granted.
                        MessageBox.instance.YesNoPopup(TextLanguage.GetText("DailyBonus") + "\n\nReward 10 Jewel", string.Empty, TextLanguage.GetText("Identify"), null, WeekReward, NGUIText.Alignment.Center, 40, "ShopIcon_J3");
                        break;
                    case 1: // gold
                        MoneySystem.instance.AddMoney(MoneyKind.Gold, 300);
                        MessageBox.instance.YesNoPopup(TextLanguage.GetText("DailyBonus") + "\n\nReward 300 Gold", string.Empty, TextLanguage.GetText("Identify"), null, WeekReward, NGUIText.Alignment.Center, 40, "ShopIcon_G4");
                        break;
                    case 2: // fuel
                        FuelSystem.instance.AddPlayCount(1);
                        MessageBox.instance.YesNoPopup(TextLanguage.GetText("DailyBonus") + "\n\nReward 1 Fuel", string.Empty, TextLanguage.GetText("Identify"), null, WeekReward, NGUIText.Alignment.Center, 40, "ShopIcon_B4");
                        break;
                    case 3:
                        ItemManager.instance.AddItemCount(NewItemKind.Exp70, 1);
                        MessageBox.instance.YesNoPopup(TextLanguage.GetText("DailyBonus") + "\n\nReward 1 Exp Item", string.Empty, TextLanguage.GetText("Identify"), null,
                            WeekReward, NGUIText.Alignment.Center, 40, "item_ExpItem");
                        break;
                    case 4:
                        ItemManager.instance.AddItemCount(NewItemKind.Workmanship70, 1);
                        MessageBox.instance.YesNoPopup(TextLanguage.GetText("DailyBonus") + "\n\nReward 1 Workmanship Item", string.Empty, TextLanguage.GetText("Identify"), null,
                            WeekReward, NGUIText.Alignment.Center, 40, "item_WorkmanshipItem");
                        break;
                }
            }
        }

        void WeekReward()
        {
            // The profile's WeekAttendance string is parsed as JSON, and its "WeekAttendance" list
            // holds the days recorded so far.
            Dictionary<string, object> jsonPacket = Brasavel.MsJson.Deserialize(Profile.instance.WeekAttendance) as Dictionary<string, object>;
            List<object> weekList = jsonPacket["WeekAttendance"] as List<object>;

            // The attendance GUI opens only with fewer than seven entries; at seven or more
            // nothing is shown. The whole parsed packet is handed to it.
            if (weekList.Count < 7)
            {
                GameObject prefab = Resources.Load<GameObject>("Prefab/GUI/WeekAttendanceGUI");

                GameObject weekGUI = GameObject.Instantiate(prefab);
                Transform trans = weekGUI.transform;
                trans.parent = transform;

                trans.localPosition = Vector3.zero;
                trans.localScale = Vector3.one;

                weekGUI.GetComponent<WeekAttendanceGUI>().ShowGUI(jsonPacket);
            }
        }

        public void OnRewardAdsButtonClick()
        {
            AdmobManager.Instance.ShowVideo(null);
        }

        public void SpecialShopButton()
        {
            // The package GUI is parented under this object at identity local transform.
            GameObject obj = Instantiate(Resources.Load<GameObject>("Prefab/GUI/SpecialPackageGUI"));
            Transform objTrans = obj.transform;
            objTrans.parent = transform;
            objTrans.localPosition = Vector3.zero;
            objTrans.localRotation = Quaternion.identity;
            objTrans.localScale = Vector3.one;
            // The main GUI and the child named "GUI" stay hidden while the package is open. The
            // captured guiTrans lets closeCallback restore both.
            StateMainGUI.instance.ShowGUI(false);

            var guiTrans = transform.FindChild("GUI");
            guiTrans.gameObject.SetActive(false);

            SpecialPackageGUI specialPackageGUI = obj.GetComponent<SpecialPackageGUI>();
            specialPackageGUI.closeCallback = delegate 
            {
                guiTrans.gameObject.SetActive(true);
                StateMainGUI.instance.ShowGUI(true);
            };
        }
    }
}
