/// <summary>
/// The BlackHole skill; its play is mission content that no file holds.
/// </summary>
public class BlackHoleSkill : Skill
{
}
