/// <summary>
/// The TimeZone skill; its play is mission content that no file holds.
/// </summary>
public class TimeZoneSkill : Skill
{
}
