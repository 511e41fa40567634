/// <summary>
/// A gear's rarity.
/// </summary>
public enum GearGrade
{
	Normal,
	Rare,
	Epic,
	Legend,
}
