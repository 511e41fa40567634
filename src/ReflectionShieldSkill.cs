/// <summary>
/// The ReflectionShield skill; its play is mission content that no file holds.
/// </summary>
public class ReflectionShieldSkill : Skill
{
}
