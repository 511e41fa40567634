/// <summary>
/// Whether the player steers the plane; the lobby and hangar planes are NonControl.
/// </summary>
public enum FighterState
{
	Control,
	NonControl,
}
