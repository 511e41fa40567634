/// <summary>
/// The PlasmaGatlingGun skill; its play is mission content that no file holds.
/// </summary>
public class PlasmaGatlingGunSkill : Skill
{
}
