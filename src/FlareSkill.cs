/// <summary>
/// The Flare skill; its play is mission content that no file holds.
/// </summary>
public class FlareSkill : Skill
{
}
