/// <summary>
/// The play maps; the map bundles' versions count on Map2 to Map12 standing in this order.
/// </summary>
public enum BackgroundKind
{
	None,
	Map1,
	Map2,
	Map3,
	Map4,
	Map5,
	Map6,
	Map7,
	Map8,
	Map9,
	Map10,
	Map11,
	Map12,
	Map13,
}
