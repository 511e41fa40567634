/// <summary>
/// The TurnAround skill; its play is mission content that no file holds.
/// </summary>
public class TurnAroundSkill : Skill
{
}
