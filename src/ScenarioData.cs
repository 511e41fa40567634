using System.Collections.Generic;

/// <summary>
/// The player's record of one mission: best score, best stars per MissionLevel name, the reward flag and the
/// win and loss counts.
/// </summary>
public class ScenarioData
{
	public int _score;
	public Dictionary<string, object> _starScores;
	public bool _rewardCompletion;
	public int _successCount;
	public int _failCount;

	public ScenarioData(int score, Dictionary<string, object> starScores, bool rewardCompletion, int successCount, int failCount)
	{
		_score = score;
		_starScores = starScores;
		_rewardCompletion = rewardCompletion;
		_successCount = successCount;
		_failCount = failCount;
	}
}
