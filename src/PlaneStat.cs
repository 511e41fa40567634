/// <summary>
/// A gear's eight stats, as the detail view labels them; bonuses and cool time are in percent.
/// </summary>
public struct PlaneStat
{
	public int hp;
	public int sp;
	public int exp;
	public int workmanship;
	public int import;
	public int skillCoolTime;
	public int missileMinimum;
	public int missileFullCount;

	public static PlaneStat operator +(PlaneStat a, PlaneStat b)
	{
		return new PlaneStat
		{
			hp = a.hp + b.hp,
			sp = a.sp + b.sp,
			exp = a.exp + b.exp,
			workmanship = a.workmanship + b.workmanship,
			import = a.import + b.import,
			skillCoolTime = a.skillCoolTime + b.skillCoolTime,
			missileMinimum = a.missileMinimum + b.missileMinimum,
			missileFullCount = a.missileFullCount + b.missileFullCount,
		};
	}
}
