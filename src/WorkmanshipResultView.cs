/*
 * Shows the current plane's workmanship level and exp after a result and animates the gain.
 * SetResultExp reads the old level and exp, applies the gain through PlaneInventory and reports
 * any level difference to the daily mission. ExpProgress then animates the bar up from the old
 * values. Levels are capped at 10 with 100 exp per level. Two layouts are supported: raw exp with
 * a max label, or a percentage label when _expPercentage is set.
 */
using UnityEngine;
using System.Collections;

public class WorkmanshipResultView : MonoBehaviour {

  	int _currentLevel = 0;
	double _currentLevelExp = 0;

	public UILabel _levelLabel;
	public UILabel _expLabel;
	public UILabel _maxExpLabel;
	public UIProgressBar _expProgress;
	/* 계급창 exp 퍼센트로 변경에 따른 코드 추가 */
	public UILabel _expPercentage;

	public Transform _levelUpTrans;

	public void SetResultExp( double addExp, bool isSuccess, EventCall finishCall)
	{
		_levelUpTrans.localScale = Vector3.one;

		// Read before SetPlaneDataAddWorkmanship, so the display starts from the values before the
		// gain.
		_currentLevelExp = PlaneInventory.instance.currentPlaneInfo.currentWorkmanship;
		_currentLevel = PlaneInventory.instance.currentPlaneInfo.level;

		/* 계급창 exp 퍼센트로 변경에 따른 코드 추가 */
		if(_expPercentage == null)
		{
			_levelLabel.text = _currentLevel.ToString();
			_expLabel.text = _currentLevelExp.ToString("0");
			_maxExpLabel.text = "100";
			_expProgress.value = (float)(_currentLevelExp/100);
		}
		else
		{
			_levelLabel.text = _currentLevel.ToString();
			_expProgress.value = (float)(_currentLevelExp/100);
			_expPercentage.text = (_expProgress.value*100).ToString("0");
		}


		PlaneInventory.instance.SetPlaneDataAddWorkmanship(PlaneInventory.instance.PlaneInfoToUID(PlaneInventory.instance.currentPlaneInfo), (float)addExp);
		if(_currentLevel != PlaneInventory.instance.currentPlaneInfo.level) DailyMissionSystem.instance.dailyMission.AddGearLevelUp(PlaneInventory.instance.currentPlaneInfo.level-_currentLevel);

		// The animation runs only below level 10 on success, and at level 10 the bar is shown
		// full. In every other case the old values stay and finishCall is not invoked.
		if( _currentLevel < 10 && isSuccess != false)
		{
			StartCoroutine(ExpProgress(addExp, finishCall));
		}
		else if(_currentLevel == 10)
		{
			_levelLabel.text = "10";

			/* 계급창 exp 퍼센트로 변경에 따른 코드 추가 */
			if(_expPercentage == null)
			{
				_expLabel.text = "0";
				_maxExpLabel.text = "Max";
			}
			else
			{
				_expPercentage.text = "100";
			}
			_expProgress.value = 1;
		}
	}

	IEnumerator ExpProgress(double addExp, EventCall callback)
	{
		// Half the gain per second, so a gain without level-ups takes about two seconds, e.g. 60
		// exp at 30 per second.
		float expSpeed = (float)(addExp/2);
		double addTotalExp = addExp;

		while(addTotalExp > 0)
		{
			float addValue = Time.deltaTime * expSpeed;

			// The last step is clamped, so exactly addExp is added in total.
			if(addTotalExp < addValue)
				addValue = (float)addTotalExp;
			
			addTotalExp -= addValue;
			_currentLevelExp += addValue;
			
			if(_currentLevelExp >= 100)
			{
				_currentLevel++;
				
				if( _currentLevel < 10 )
				{
					// On a level-up below 10, the remaining amount is recomputed from the plane's
					// total workmanship minus 100 per completed level, and the bar restarts at 0.
					addTotalExp = PlaneInventory.instance.currentPlaneInfo.totalWorkmanship - (_currentLevel-1)*100;
				    _currentLevelExp = 0f;
					
					/* 계급창 exp 퍼센트로 변경에 따른 코드 추가 */
					_levelLabel.text = _currentLevel.ToString();

					if(_expPercentage == null)
						_maxExpLabel.text = "100";
				}
				else
				{
					SetMaxLevelState();
					// Reaching level 10 leaves the loop; the callback after it still runs.
					break;
				}
				
				// The pulse runs as a separate coroutine alongside the bar.
				StartCoroutine(LevelUpEffect());
			}

			_expProgress.value = (float)(_currentLevelExp/100);
			/* 계급창 exp 퍼센트로 변경에 따른 코드 추가 */
			if(_expPercentage == null)
			{
				_expLabel.text = _currentLevelExp.ToString("0");
			}
			else
			{
				_expPercentage.text = (_expProgress.value*100).ToString("0");
			}

			yield return null;
		}

		if(callback != null)
			callback();
	}

	void SetMaxLevelState()
	{
		_levelLabel.text = "10";
		_expProgress.value = 1;

		/* 계급창 exp 퍼센트로 변경에 따른 코드 추가 */
		if(_expPercentage == null)
		{
			_expLabel.text = "0";
			_maxExpLabel.text = "Max";
		}
		else
		{
			_expPercentage.text = "100";
		}
	}

	/// <summary>
	/// Grows the marker to about 2.5x over half a second, then snaps it back to 1.
	/// </summary>
	IEnumerator LevelUpEffect()
	{
		SoundManager.instance.PlayOneShotGUI(SoundManager.instance._gearLevelUp);
		float time = 0;
		
		while(time <= 0.5f)
		{
			time += Time.deltaTime;
			_levelUpTrans.localScale = Vector3.one * (1f + time * 3f);
			yield return null;
		}
		
		_levelUpTrans.localScale = Vector3.one;
	}
}
