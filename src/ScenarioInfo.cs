/// <summary>
/// One row of the mission table (D_Scenario) with its star scores (D_StarScore).
/// </summary>
public class ScenarioInfo
{
	public string backgroundName;
	public string needLevel;
	public string needClearScenario1;
	public string needClearScenario2;
	public string scenarioName;
	public ScenarioStep scenarioStep;
	public int scoreType;
	/// <summary>
	/// The enemy planes' template ids, comma-separated.
	/// </summary>
	public string enemys;
	public bool levelDifficulty;
	public int aiCount;
	public int misDP;
	/// <summary>
	/// Highest star first: the Star3, Star2 and Star1 scores.
	/// </summary>
	public int[] starScores = new int[3];

	public ScenarioInfo(string backgroundName, string needLevel, string needClearScenario1, string needClearScenario2, string scenarioName,
		ScenarioStep scenarioStep, int scoreType, string enemys, bool levelDifficulty, int aiCount, int misDP)
	{
		this.backgroundName = backgroundName;
		this.needLevel = needLevel;
		this.needClearScenario1 = needClearScenario1;
		this.needClearScenario2 = needClearScenario2;
		this.scenarioName = scenarioName;
		this.scenarioStep = scenarioStep;
		this.scoreType = scoreType;
		this.enemys = enemys;
		this.levelDifficulty = levelDifficulty;
		this.aiCount = aiCount;
		this.misDP = misDP;
	}

	public void SetStarScore(int[] scores)
	{
		starScores = scores;
	}
}
