/// <summary>
/// The MachineGun skill; its play is mission content that no file holds.
/// </summary>
public class MachineGunSkill : Skill
{
}
