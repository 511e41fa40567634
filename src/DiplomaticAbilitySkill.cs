/// <summary>
/// The DiplomaticAbility skill; its play is mission content that no file holds.
/// </summary>
public class DiplomaticAbilitySkill : Skill
{
}
