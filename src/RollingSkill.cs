/// <summary>
/// The Rolling skill; its play is mission content that no file holds.
/// </summary>
public class RollingSkill : Skill
{
}
