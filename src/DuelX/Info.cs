/*
 * Shows the player's plane in the hangar with its gear info. The user can step through planes in
 * inventory order, pick one from a list, or open the detail view or the mix GUI. Every plane
 * change, from the arrows or from the list, goes through ChangePlaneModel. That method flies a new
 * model in to replace the old one and updates the inventory's current plane, the info GUI and the
 * arrows. The list and detail views add the Gear layer to the NGUI camera's culling mask while
 * they are open and remove it on close. BackButton returns to the state Info came from.
 */
using UnityEngine;
using DuelX;
using System.Collections.Generic;

namespace DuelX
{
    public class Info : StateBase, IPopup
    {
        #region GUI

        [Header("Button Label")]
        public UILabel _titleLabel;

        #endregion

        public Camera _mainGUICam;
        public GameObject _scrollViewPrefab;
        public GearInfoGUI _gearInfoGUI;
        public GameObject _infoGUIAll;
        public MixGUI _mixGUI;

        public GameObject _mixButton;

        [Header("Left/Right Button")]
        public GameObject _left;
        public GameObject _right;

		[Header("New Gear Image")]
		public GameObject _newImg;

        /// <summary>
        /// Runs on every enable, and CloseGearListView calls it again. Info is pushed only when it
        /// is not already on top, so it stands on the popup stack once.
        /// </summary>
        public void OnEnable()
        {
            if (PopupManager.getInstance.GetTop() != (IPopup)this)
                PopupManager.getInstance.Push(this);

            // The new-gear badge follows PlaneInventory.IsNewPlane on each enable, including the
            // explicit call after the list view closes.
            _newImg.SetActive (PlaneInventory.instance.IsNewPlane ());
        }

        public IPopup getInstance()
        {
            return this;
        }

        public void Close()
        {
            BackButton();
        }

        public override void Enter()
        {
            _titleLabel.text = TextLanguage.GetText("Hangar");

            gameObject.SetActive(true);
            _infoGUIAll.SetActive(true);

            // The Mix button is hidden when coming from PVP, and BackButton shows it again before
            // returning there.
            if (beforeGameState == GameState.PVP)
            {
                _mixButton.SetActive(false);
            }

            CamControl.camControl.camMode = CamMode.TouchControl;
            BackgroundManager.instance.Reset(false, BackgroundKind.Map13, ObstacleKind.Null);

            var pfManager = PlayFighterManager.instance;

            CamControl.camControl.SetTarget(pfManager.player);

            // If no player plane exists, one is built from the inventory's current plane.
            // Otherwise the existing one is switched to NonControl.
            if (pfManager.player == null)
            {
                pfManager.player = PlaneManager.instance.CreatePlayerPlane(PlaneInventory.instance.currentPlaneInfo, Vector3.zero, true);
            }
            else
                pfManager.player.state = FighterState.NonControl;

            _infoGUIAll.SetActive(true);
            _gearInfoGUI.SetPlaneInfo(pfManager.player.planeInfo);

            var planeInven = PlaneInventory.instance;

            SetLeftRight(planeInven, planeInven.currentPlaneInfo);

            StateMainGUI.instance.ShowGUI(true);
        }

        public override void Exit()
        {
            // The inventory's current plane is passed to SetServerCurrentPlaneInfo before the
            // screen hides, and a gear list view still open is destroyed.
            PlaneInventory.instance.SetServerCurrentPlaneInfo(false);
            gameObject.SetActive(false);

            if (GearListView._gearListView != null)
            {
                GearListView.instance.DestroyGUI();
            }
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
            PopupManager.getInstance.Pop();
            // Pops an Info entry left under the first, should one be there.
            if (PopupManager.getInstance.GetTop() is Info)
            {
                PopupManager.getInstance.Pop();
            }
            SoundManager.instance.PlayOneShotGUI(SoundManager.instance._button);

            // Coming from PVP returns to PVP, coming from Play goes to ScenarioMap, and every
            // other previous state goes to Main.
            if (beforeGameState == GameState.PVP)
            {
                _mixButton.SetActive(true);
                SwitchState(GameState.PVP);
            }
            else if (beforeGameState == GameState.Play)
            {
                SwitchState(GameState.ScenarioMap);
            }
            else
            {
                SwitchState(GameState.Main);
            }
        }

        public void ViewButton()
        {
            bool active = !_infoGUIAll.activeSelf;
            _infoGUIAll.SetActive(active);
        }

        public void ShowPlaneListView()
        {
            SoundManager.instance.PlayButtonSound();
            var playerPlanes = PlaneInventory.instance;

            _infoGUIAll.SetActive(false);

            // OR sets the Gear layer bit. CloseGearListView clears it with XOR, which only clears
            // because the bit was set here, so the two calls must stay paired.
            CamControl.camControl.nguiCam.cullingMask |= 1 << (LayerMask.NameToLayer("Gear"));

            GearListView gearListView = GearListView.instance;

            var planes = playerPlanes.planes;
            List<PlaneInfo> targetPlane = new List<PlaneInfo> ();
            // Only the plane now on display is passed as the target list.
            targetPlane.Add (PlayFighterManager.instance.player.planeInfo);

            gearListView.ShowGearListGUI(planes, targetPlane, ChangePlaneModel, CloseGearListView);
        }

        void CloseGearListView()
        {
            _infoGUIAll.SetActive(true);
			// A direct call refreshes the badge. OnEnable's top-of-stack check keeps Info from
			// being pushed a second time.
			this.OnEnable ();
            CamControl.camControl.nguiCam.cullingMask ^= 1 << (LayerMask.NameToLayer("Gear"));
        }

        public void LeftButton()
        {
            SoundManager.instance.PlayOneShotGUI(SoundManager.instance._choiceGear);
            var planeInven = PlaneInventory.instance;

            // The position is looked up by UID in planeIndexList. At index 0 idx becomes -1 and
            // nothing changes; an unknown UID gives -2 and also does nothing.
            int idx = planeInven.planeIndexList.IndexOf(planeInven.PlaneInfoToUID(_gearInfoGUI.planeInfo));

            idx--;

            if (idx >= 0)
            {
                var changePlane = planeInven.IndexToPlaneInfo(idx);

                ChangePlaneModel(changePlane);
            }
        }

        public void RightButton()
        {
            SoundManager.instance.PlayOneShotGUI(SoundManager.instance._choiceGear);
            var planeInven = PlaneInventory.instance;

            // An unknown UID gives IndexOf -1, which steps to 0, so the first plane is picked. At
            // the last index the step goes past Count and nothing happens.
            int idx = planeInven.planeIndexList.IndexOf(planeInven.PlaneInfoToUID(_gearInfoGUI.planeInfo));

            idx++;

            if (idx < planeInven.planeIndexList.Count)
            {
                var changePlane = planeInven.IndexToPlaneInfo(idx);

                ChangePlaneModel(changePlane);
            }
        }

        public void ChangePlaneModel(PlaneInfo planeInfo)
        {
            var pfManager = PlayFighterManager.instance;

            // Does nothing without a player or when the same plane is chosen again.
            if (pfManager.player && pfManager.player.planeInfo != planeInfo)
            {
                var planeInven = PlaneInventory.instance;

                planeInven.currentPlaneInfo = planeInfo;
                Fighter before = pfManager.player;

                // The new model spawns 20 units left of the camera's x, at a random height from
                // -20 to 20, and at the old model's z. It then moves to the old model's position
                // while the old one is removed and the camera switches to it.
                Fighter after = PlaneManager.instance.CreatePlayerPlane(planeInfo, new Vector3(CamControl.camControl._thisTrans.position.x - 20f, UnityEngine.Random.Range(-20.0F, 20f), before.thisTrans.position.z),false);

                pfManager.player = after;
                after.SetMoveTarget(before.thisTrans.position);   //타겟 포인트 지정하여 플레인교체
                before.CameraOutRemove();

                CamControl.camControl.PlaneChangeCam(after, 1);

                _gearInfoGUI.SetPlaneInfo(planeInfo);
                SetLeftRight(planeInven, planeInfo);
            }
        }

        void SetLeftRight(PlaneInventory inven, PlaneInfo currentPlaneInfo)
        {
            // Index 0 hides left, the last index hides right, and any other index shows both. The
            // first test wins, so with one plane left is hidden and right stays shown; RightButton
            // then finds 1 not below Count 1 and does nothing. An unknown UID (-1) shows both
            // arrows.
            int idx = inven.planeIndexList.IndexOf(inven.PlaneInfoToUID(currentPlaneInfo));

            if (idx == 0)
            {
                _left.SetActive(false);
                _right.SetActive(true);

            }
            else if (idx == inven.planeIndexList.Count - 1)
            {
                _left.SetActive(true);
                _right.SetActive(false);
            }
            else
            {
                _left.SetActive(true);
                _right.SetActive(true);
            }
        }

        public void MixButton()
        {
            SoundManager.instance.PlayButtonSound();

            // Mixing opens only for a level 10 plane or while mission "117" is playing.
            if (_gearInfoGUI.planeInfo.level == 10 || (ScenarioManager.instance.currentMissionID == "117" && ScenarioManager.instance.isPlay))
            {
                _mixGUI.ShowMixGUI(_gearInfoGUI.planeInfo);
            }
            else
            {
                // Otherwise the plane scroll view is hidden behind the notice and shown again from
                // the popup's delegate.
                if (PlaneListScrollView._planeListScrollView != null)
                {
                    PlaneListScrollView._planeListScrollView.gameObject.SetActive(false);
                }

                MessageBox.instance.YesNoPopup(TextLanguage.GetText("MsgGearLevelShort"), string.Empty, TextLanguage.GetText("Identify"), null,
                    delegate
                    {
                        if (PlaneListScrollView._planeListScrollView != null)
                        {
                            PlaneListScrollView._planeListScrollView.gameObject.SetActive(true);
                        }
                    });
            }
        }

        public void ShowDetailGearInfo()
        {
            // Same mask pairing as the list view. CloseGearDetailInfo, passed as the close
            // callback, clears the bit and restores the scroll view.
            CamControl.camControl.nguiCam.cullingMask |= 1 << (LayerMask.NameToLayer("Gear"));
            if (PlaneListScrollView._planeListScrollView != null)
            {
                PlaneListScrollView._planeListScrollView.gameObject.SetActive(false);
            }

            DetailGearInfoGUI.SetDetailGearInfoGUI(PlayFighterManager.instance.player.planeInfo, transform.parent, true, CloseGearDetailInfo);
        }

        void CloseGearDetailInfo()
        {
            CamControl.camControl.nguiCam.cullingMask ^= 1 << (LayerMask.NameToLayer("Gear"));

            if (PlaneListScrollView._planeListScrollView != null)
            {
                PlaneListScrollView._planeListScrollView.gameObject.SetActive(true);
            }
        }
    }
}
