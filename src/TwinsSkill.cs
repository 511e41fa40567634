/// <summary>
/// The Twins skill; its play is mission content that no file holds.
/// </summary>
public class TwinsSkill : Skill
{
}
