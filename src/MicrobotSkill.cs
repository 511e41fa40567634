/// <summary>
/// The Microbot skill; its play is mission content that no file holds.
/// </summary>
public class MicrobotSkill : Skill
{
}
