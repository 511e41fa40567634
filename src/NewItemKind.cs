/// <summary>
/// The items the player keeps: exp and workmanship boosts, small and large.
/// </summary>
public enum NewItemKind
{
	Exp70,
	Exp200,
	Workmanship70,
	Workmanship200,
}
