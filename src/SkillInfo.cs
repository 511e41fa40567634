/// <summary>
/// One skill's design values from D_GearSkill: times in seconds.
/// </summary>
public class SkillInfo
{
	public SkillType skillType;
	public int consumeSp;
	public float coolTime;
	public float continueTime;
	public int attackCount;
	public int enableLevel;

	public SkillInfo(SkillType skillType, int consumeSp, float coolTime, float continueTime, int attackCount, int enableLevel)
	{
		this.skillType = skillType;
		this.consumeSp = consumeSp;
		this.coolTime = coolTime;
		this.continueTime = continueTime;
		this.attackCount = attackCount;
		this.enableLevel = enableLevel;
	}
}
