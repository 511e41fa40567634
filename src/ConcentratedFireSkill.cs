/// <summary>
/// The ConcentratedFire skill; its play is mission content that no file holds.
/// </summary>
public class ConcentratedFireSkill : Skill
{
}
