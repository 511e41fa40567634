/// <summary>
/// The SpinDivision skill; its play is mission content that no file holds.
/// </summary>
public class SpinDivisionSkill : Skill
{
}
