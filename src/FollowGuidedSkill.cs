/// <summary>
/// The FollowGuided skill; its play is mission content that no file holds.
/// </summary>
public class FollowGuidedSkill : Skill
{
}
