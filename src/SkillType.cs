/// <summary>
/// How a skill works; SkillManager maps the design sheet's labels to these, and each name is a text key.
/// </summary>
public enum SkillType
{
	StraightLine,
	Induction,
	Energy,
	Evade,
	Defence,
	Subtype,
	Etc,
}
