using Brasavel;

/// <summary>
/// One day's mission, saved with the profile. Only today's kind counts.
/// </summary>
public class DailyMission
{
	public DailyMissionKind kind;
	public string date;
	public int count;
	public int maxCount;
	public bool isReward;

	public bool IsMissionFinish()
	{
		return count >= maxCount;
	}

	public void AddOpenLuckyGear(int n)
	{
		if (kind == DailyMissionKind.OpenLuckyGear)
			AddCount(n);
	}

	public void AddGearLevelUp(int n)
	{
		if (kind == DailyMissionKind.GearLevelUp)
			AddCount(n);
	}

	private void AddCount(int n)
	{
		count = System.Math.Min(count + n, maxCount);
		Profile.instance.Save();
	}
}
