/// <summary>
/// A mission's difficulty; each keeps its own star score.
/// </summary>
public enum MissionLevel
{
	Ace,
	Hero,
	Trainee,
}
