/// <summary>
/// What today's daily mission asks for; its name is its text key.
/// </summary>
public enum DailyMissionKind
{
	OpenLuckyGear,
	GearLevelUp,
}
