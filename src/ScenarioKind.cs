/// <summary>
/// How a mission is played; the kind decides how its result is recorded.
/// </summary>
public enum ScenarioKind
{
	Mission,
	Tutorial,
	PVP,
	Event,
	TestMode,
}
