using System.Collections.Generic;

/// <summary>
/// The D_Exp design table: the exp each player level needs to reach the next.
/// </summary>
public static class LevelExpData
{
	private static readonly List<double> _needExp = new List<double>();

	/// <summary>
	/// Rows are keyed "1" to the top level, each with its NeedExp.
	/// </summary>
	public static void Init(Dictionary<string, object> table)
	{
		_needExp.Clear();
		Dictionary<string, object> expTable = table["DualX_Design_Database - D_Exp"] as Dictionary<string, object>;
		for (int level = 1; level <= expTable.Count; ++level)
		{
			Dictionary<string, object> row = expTable[level.ToString()] as Dictionary<string, object>;
			_needExp.Add(double.Parse((string)row["NeedExp"]));
		}
	}

	public static int GetMaxLevel()
	{
		return _needExp.Count;
	}

	public static double GetNeedExp(int level)
	{
		return _needExp[level - 1];
	}
}
