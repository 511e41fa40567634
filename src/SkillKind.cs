/// <summary>
/// The gear skills, in the D_GearSkill table's row order: None is a slot without a skill, Empty an open one.
/// </summary>
public enum SkillKind
{
	None,
	Empty,
	TimeZone,
	TurnAround,
	Flare,
	Rocket,
	Deluge,
	ShockWave,
	Rolling,
	PlasmaShield,
	SkyMine,
	MachineGun,
	PlasmaGatlingGun,
	ConcentratedFire,
	SpinDivision,
	FollowGuided,
	LaserCannon,
	SteelOfStar,
	ArcGun,
	DiplomaticAbility,
	Microbot,
	BlackHole,
	ReflectionShield,
	Twins,
}
