/// <summary>
/// The items the lucky shop draws; Calculator.ToNewItemKind gives the kind the player keeps.
/// </summary>
public enum ItemKind
{
	ExpItem,
	ExpBigItem,
	WorkmanshipItem,
	WorkmanshipBigItem,
}
