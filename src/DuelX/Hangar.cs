/*
 * A game state that shows its object and puts the camera in touch control on Enter, hides it on
 * Exit or Pause, shows it on Resume, and MainButton returns to the Main state.
 */
using UnityEngine;
using DuelX;

namespace DuelX
{
    public class Hangar : StateBase
    {
        public override void Enter()
        {
            gameObject.SetActive(true);

            CamControl.camControl.camMode = CamMode.TouchControl;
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

        public void MainButton()
        {
            SwitchState(GameState.Main);
        }
    }
}
