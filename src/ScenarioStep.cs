/// <summary>
/// The mission table's steps ("MissionDivide" 1 to 13); tutorials and PVP are Other.
/// </summary>
public enum ScenarioStep
{
	ScenarioStep1,
	ScenarioStep2,
	ScenarioStep3,
	ScenarioStep4,
	ScenarioStep5,
	ScenarioStep6,
	ScenarioStep7,
	ScenarioStep8,
	ScenarioStep9,
	ScenarioStep10,
	ScenarioStep11,
	ScenarioStep12,
	ScenarioStep13,
	Other,
}
