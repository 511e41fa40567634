/// <summary>
/// The player's two currencies; MoneySystem treats Gold as gold and any other kind as jewels.
/// </summary>
public enum MoneyKind
{
	Gold,
	Jewel,
}
