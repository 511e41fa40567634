/// <summary>
/// The ArcGun skill; its play is mission content that no file holds.
/// </summary>
public class ArcGunSkill : Skill
{
}
