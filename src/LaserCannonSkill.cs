/// <summary>
/// The LaserCannon skill; its play is mission content that no file holds.
/// </summary>
public class LaserCannonSkill : Skill
{
}
