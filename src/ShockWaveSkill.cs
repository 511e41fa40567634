/// <summary>
/// The ShockWave skill; its play is mission content that no file holds.
/// </summary>
public class ShockWaveSkill : Skill
{
}
