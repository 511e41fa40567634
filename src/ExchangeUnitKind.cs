/// <summary>
/// The exchange shop's tabs.
/// </summary>
public enum ExchangeUnitKind
{
	Fuel,
	Gold,
	Jewel,
}
