/// <summary>
/// The obstacles a map sets in play; Null for none.
/// </summary>
public enum ObstacleKind
{
	Null,
	RotaionRandom,
	GArc,
	Laser,
	BlockCell,
}
