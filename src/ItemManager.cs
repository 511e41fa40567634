using System.Collections.Generic;
using Brasavel;

/// <summary>
/// The player's items, saved with the profile, and the ones chosen for the next mission.
/// </summary>
public class ItemManager
{
	private static readonly ItemManager _instance = new ItemManager();

	public static ItemManager instance
	{
		get { return _instance; }
	}

	/// <summary>
	/// The items chosen for the next mission.
	/// </summary>
	public List<NewItemKind> selectItems = new List<NewItemKind>();

	private int GetItemCount(NewItemKind kind)
	{
		int count;
		Profile.instance.items.TryGetValue(kind.ToString(), out count);
		return count;
	}

	public void AddItemCount(NewItemKind kind, int count)
	{
		Profile.instance.items[kind.ToString()] = GetItemCount(kind) + count;
		Profile.instance.Save();
	}

	/// <summary>
	/// Takes one of each chosen item and clears the choice.
	/// </summary>
	public void ConsumePlayReadyItems()
	{
		foreach (NewItemKind kind in selectItems)
		{
			if (GetItemCount(kind) > 0)
				AddItemCount(kind, -1);
		}
		selectItems.Clear();
	}
}
