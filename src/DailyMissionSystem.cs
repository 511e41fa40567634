using System;
using Brasavel;

/// <summary>
/// Today's daily mission: a new day brings a new one, and its reward is paid once when it is finished.
/// </summary>
public class DailyMissionSystem
{
	public const int missionCount = 3;
	public const int rewardGold = 500;

	private static readonly DailyMissionSystem _instance = new DailyMissionSystem();

	public static DailyMissionSystem instance
	{
		get { return _instance; }
	}

	public DailyMission dailyMission
	{
		get
		{
			Profile profile = Profile.instance;
			string today = DateTime.Today.ToString("yyyy-MM-dd");
			if (profile.dailyMission == null || profile.dailyMission.date != today)
			{
				int kinds = Enum.GetValues(typeof(DailyMissionKind)).Length;
				profile.dailyMission = new DailyMission { kind = (DailyMissionKind)(DateTime.Today.DayOfYear % kinds), date = today, maxCount = missionCount };
				profile.Save();
			}
			return profile.dailyMission;
		}
	}

	public DailyMissionKind dailyMissionKind
	{
		get { return dailyMission.kind; }
	}

	/// <summary>
	/// Pays the reward once the mission is finished; false when it is not finished or already paid.
	/// </summary>
	public bool GetReward()
	{
		DailyMission mission = dailyMission;
		if (!mission.IsMissionFinish() || mission.isReward)
			return false;

		mission.isReward = true;
		MoneySystem.instance.AddMoney(MoneyKind.Gold, rewardGold);
		return true;
	}
}
