/// <summary>
/// The Rocket skill; its play is mission content that no file holds.
/// </summary>
public class RocketSkill : Skill
{
}
