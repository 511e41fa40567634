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
}
