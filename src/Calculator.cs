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

	/// <summary>
	/// The gear families' prefab names, each family a run of 20 template ids; a name is also the gear's text key.
	/// </summary>
	private static readonly string[] _gearFamilies = { "Falcon", "Hornet", "Raven", "Titan", "Phantom", "Wyvern" };

	private static readonly Color[] _assembleColors = { Color.white, Color.green, Color.blue, Color.red, Color.yellow };

	public static string GetGearTypeIconName(PlaneInfo planeInfo)
	{
		return "Type_" + planeInfo.planeType;
	}

	/// <summary>
	/// The type's initial and the template id, e.g. F-001.
	/// </summary>
	public static string GetCodeName(PlaneInfo planeInfo)
	{
		return planeInfo.planeType.ToString().Substring(0, 1) + "-" + planeInfo.planeKind.ToString("000");
	}

	public static string TemplateIDToPrefabName(int templateID)
	{
		return _gearFamilies[Math.Min((templateID - 1) / 20, _gearFamilies.Length - 1)];
	}

	public static Color GearAssembleCountToColor(int assembleCount)
	{
		return _assembleColors[Math.Min(assembleCount, _assembleColors.Length - 1)];
	}

	public static string GearGradeSpriteName(int assembleCount)
	{
		return "Grade_" + Math.Min(assembleCount, _assembleColors.Length - 1);
	}
}
