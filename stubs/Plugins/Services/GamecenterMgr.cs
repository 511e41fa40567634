// Stand-in for the game-service wrapper (leaderboards and achievements): keeps what was reported so a test can
// read it.
using System.Collections.Generic;

public class GamecenterMgr
{
	private static readonly GamecenterMgr _instance = new GamecenterMgr();

	public static GamecenterMgr Instance
	{
		get { return _instance; }
	}

	/// <summary>
	/// The last score reported to each leaderboard.
	/// </summary>
	public readonly Dictionary<string, int> scores = new Dictionary<string, int>();

	/// <summary>
	/// The progress (percent) last reported for each achievement.
	/// </summary>
	public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

	public void ReportScore(string leaderboardID, int score)
	{
		scores[leaderboardID] = score;
	}

	public void ReportAchievement(string achievementID, double percent)
	{
		achievements[achievementID] = percent;
	}
}
