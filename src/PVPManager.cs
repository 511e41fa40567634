using UnityEngine;

/// <summary>
/// The player's PVP ranking score: the best one played, kept in PlayerPrefs.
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
		get { return PlayerPrefs.GetInt("PVPBestScore"); }
	}

	/// <summary>
	/// Keeps the score when it beats the best one.
	/// </summary>
	public void PVPRankingScoreUpdate(int score)
	{
		if (score > bestScore)
			PlayerPrefs.SetInt("PVPBestScore", score);
	}
}
