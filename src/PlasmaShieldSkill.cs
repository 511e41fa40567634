/// <summary>
/// The PlasmaShield skill; its play is mission content that no file holds.
/// </summary>
public class PlasmaShieldSkill : Skill
{
}
