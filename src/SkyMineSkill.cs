/// <summary>
/// The SkyMine skill; its play is mission content that no file holds.
/// </summary>
public class SkyMineSkill : Skill
{
}
