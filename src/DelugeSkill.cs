/// <summary>
/// The Deluge skill; its play is mission content that no file holds.
/// </summary>
public class DelugeSkill : Skill
{
}
