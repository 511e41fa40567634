using Brasavel;

/// <summary>
/// The player's PVP ranking score: the best one played, saved with the profile.
/// </summary>
public class PVPManager
{
	private static readonly PVPManager _instance = new PVPManager();

	public static PVPManager instance
	{
		get { return _instance; }
	}

	public int bestScore
	{
		get { return Profile.instance.pvpBestScore; }
	}

	/// <summary>
	/// Keeps the score when it beats the best one.
	/// </summary>
	public void PVPRankingScoreUpdate(int score)
	{
		if (score > bestScore)
		{
			Profile.instance.pvpBestScore = score;
			Profile.instance.Save();
		}
	}
}
