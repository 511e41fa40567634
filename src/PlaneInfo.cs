using System.Collections.Generic;

/// <summary>
/// One gear: its design values from D_Gear (planeKind is the template id) and, once owned, its inventory UID,
/// new mark, level and workmanship. Saved with the profile.
/// </summary>
public class PlaneInfo
{
	public int uid;
	public bool isNew;
	public int planeKind;
	public PlaneType planeType;
	public GearClass gearClass;
	public GearGrade gearGrade;
	public int assembleCount;
	public int level = 1;
	public float currentWorkmanship;
	public float totalWorkmanship;
	/// <summary>
	/// The four skill slots.
	/// </summary>
	public List<SkillKind> skillKinds = new List<SkillKind>();
	public PlaneStat defaultStat;
	/// <summary>
	/// The gear's own upgrade first, then one for each gear assembled into it.
	/// </summary>
	public List<PlaneStat> upgradeStat = new List<PlaneStat>();

	public PlaneInfo()
	{
	}

	public PlaneInfo(PlaneInfo other)
	{
		uid = other.uid;
		isNew = other.isNew;
		planeKind = other.planeKind;
		planeType = other.planeType;
		gearClass = other.gearClass;
		gearGrade = other.gearGrade;
		assembleCount = other.assembleCount;
		level = other.level;
		currentWorkmanship = other.currentWorkmanship;
		totalWorkmanship = other.totalWorkmanship;
		skillKinds = new List<SkillKind>(other.skillKinds);
		defaultStat = other.defaultStat;
		upgradeStat = new List<PlaneStat>(other.upgradeStat);
	}

	/// <summary>
	/// The default stat with every upgrade added.
	/// </summary>
	public PlaneStat TotalStat
	{
		get
		{
			PlaneStat total = defaultStat;
			foreach (PlaneStat upgrade in upgradeStat)
				total += upgrade;
			return total;
		}
	}

	public int totalHp
	{
		get { return TotalStat.hp; }
	}

	public int totalMissileFullCount
	{
		get { return TotalStat.missileFullCount; }
	}
}
