/*
 * Drives the account-login screen as a game state. Enter hides the main GUI, shows the
 * other-account login form and registers AccountSystemResult as the account system's result
 * callback. On success that callback unregisters itself and switches to Main. Exit ends the title
 * intro, while Pause and Resume only toggle this object.
 */
using UnityEngine;

namespace DuelX
{
	public class Account : StateBase
	{
		public AccountLoginView _accountLoginView;
		public GameObject _stateMainGUI;
		public UILabel _version;

		public override void Enter()
		{
			SoundManager.instance.PlayBGMAndEffect(GameState.Account);
			_stateMainGUI.SetActive(false);
			gameObject.SetActive(true);

			_accountLoginView.ShowOtherAccountLogin();

			AppStartAccountSystem.instance.accountResult = AccountSystemResult;
		}

		public void AccountSystemResult(bool state)
		{
			if(state)
			{
				AppStartAccountSystem.instance.accountResult = null;
				SwitchState(GameState.Main);
			}
			else
			{
				gameObject.SetActive(true);

				// On failure, saved accounts are listed when any profile exists; otherwise the
				// other-account login form is shown again.
				if(Brasavel.Profile.GetProfileCount() == 0)
					_accountLoginView.ShowOtherAccountLogin();
				else
					_accountLoginView.ShowAccountList();
			}
		}

		public override void Exit()
		{
			TitleIntro.instance.EndIntro();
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
	}
}
