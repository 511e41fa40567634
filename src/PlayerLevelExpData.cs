using Brasavel;

/// <summary>
/// The player's level and the exp toward the next one, read from the profile.
/// </summary>
public class PlayerLevelExpData
{
	private static readonly PlayerLevelExpData _instance = new PlayerLevelExpData();

	public static PlayerLevelExpData instance
	{
		get { return _instance; }
	}

	public int level
	{
		get { return Profile.instance.level; }
	}

	public double currentLevelExp
	{
		get { return Profile.instance.exp; }
	}

	public double nextLevelNeedExp
	{
		get { return LevelExpData.GetNeedExp(level); }
	}
}
