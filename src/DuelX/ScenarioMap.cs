using UnityEngine;

namespace DuelX
{
	/// <summary>
	/// The scenario map state: a chapter's map of missions. A chosen mission's popup lists its enemies, and
	/// pressing one shows its info in the enemy popup.
	/// </summary>
	public class ScenarioMap : StateBase
	{
		public EnemyInfoPopupGUI _enemyInfoPopupGUI;
		public ScenarioChapterGUI _chapter1;

		public override void Enter()
		{
			gameObject.SetActive(true);
			SoundManager.instance.PlayBGMAndEffect(gameState);
		}

		public override void Exit()
		{
			_chapter1._scenarioInfoGUI.Close();
			gameObject.SetActive(false);
		}

		public override void Pause()
		{
			gameObject.SetActive(false);
		}

		public override void Resume()
		{
			gameObject.SetActive(true);
			// The exchange's Back takes the mission popup off the stack, so it comes back closed.
			if (PopupManager.getInstance.GetTop() != (IPopup)_chapter1._scenarioInfoGUI)
				_chapter1._scenarioInfoGUI.Close();
		}

		public void BackButton()
		{
			SoundManager.instance.PlayButtonSound();
			SwitchState(GameState.Main);
		}
	}
}
