using UnityEngine;
using System;
using System.IO;

/// <summary>
/// Shared conversions and paths.
/// </summary>
public static class Calculator
{
	/// <summary>
	/// A file in the player's saved data folder.
	/// </summary>
	public static string PathForDocumentsFile(string fileName)
	{
		return Path.Combine(Application.persistentDataPath, fileName);
	}

	/// <summary>
	/// Parses an enum's name; a name that doesn't parse gives the enum's None.
	/// </summary>
	public static T EnumPars<T>(string value) where T : struct
	{
		T result;
		if (!string.IsNullOrEmpty(value) && Enum.TryParse(value, out result))
			return result;
		return (T)Enum.Parse(typeof(T), "None");
	}

	/// <summary>
	/// The kind the player keeps for an item the lucky shop draws.
	/// </summary>
	public static NewItemKind ToNewItemKind(ItemKind itemKind)
	{
		switch (itemKind)
		{
			case ItemKind.ExpItem: return NewItemKind.Exp70;
			case ItemKind.ExpBigItem: return NewItemKind.Exp200;
			case ItemKind.WorkmanshipItem: return NewItemKind.Workmanship70;
			default: return NewItemKind.Workmanship200;
		}
	}
}
