/// <summary>
/// The screens that StateBase switches between.
/// </summary>
public enum GameState
{
	Account,
	Main,
	Hangar,
	Info,
	Gamble,
	ScenarioMap,
	Shop,
	Rank,
	PVP,
	Option,
	PlayReady,
	Play,
}
