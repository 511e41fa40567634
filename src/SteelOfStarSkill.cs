/// <summary>
/// The SteelOfStar skill; its play is mission content that no file holds.
/// </summary>
public class SteelOfStarSkill : Skill
{
}
