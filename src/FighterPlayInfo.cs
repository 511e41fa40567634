using System.Collections.Generic;

/// <summary>
/// What a fighter takes into a mission: the items chosen for it.
/// </summary>
public class FighterPlayInfo
{
	public List<NewItemKind> selectItems = new List<NewItemKind>();

	/// <summary>
	/// Keeps a copy, since the chosen list is cleared once the items are consumed.
	/// </summary>
	public void SetSelectItem(List<NewItemKind> items)
	{
		selectItems = new List<NewItemKind>(items);
	}
}
