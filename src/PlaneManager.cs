using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The gears' design values (the D_Gear table, template ids 1 to 122), their models and the player's plane.
/// </summary>
public class PlaneManager
{
	private static readonly PlaneManager _instance = new PlaneManager();

	public static PlaneManager instance
	{
		get { return _instance; }
	}

	private Dictionary<int, PlaneInfo> _planes = new Dictionary<int, PlaneInfo>();

	/// <summary>
	/// Reads the parsed D_Gear table: a row a template id, every value a string. Stat and UpgradeStat hold the
	/// eight stats in PlaneStat's order, Skills the four slots' kinds.
	/// </summary>
	public void Init(Dictionary<string, object> table)
	{
		_planes.Clear();

		Dictionary<string, object> gearTable = table["DualX_Design_Database - D_Gear"] as Dictionary<string, object>;
		foreach (KeyValuePair<string, object> row in gearTable)
		{
			Dictionary<string, object> data = row.Value as Dictionary<string, object>;
			PlaneInfo planeInfo = new PlaneInfo();
			planeInfo.planeKind = int.Parse(row.Key);
			planeInfo.planeType = (PlaneType)Enum.Parse(typeof(PlaneType), (string)data["PlaneType"]);
			planeInfo.gearClass = (GearClass)Enum.Parse(typeof(GearClass), (string)data["GearClass"]);
			planeInfo.gearGrade = (GearGrade)Enum.Parse(typeof(GearGrade), (string)data["GearGrade"]);
			planeInfo.defaultStat = ToPlaneStat((string)data["Stat"]);
			planeInfo.upgradeStat.Add(ToPlaneStat((string)data["UpgradeStat"]));
			foreach (string skill in ((string)data["Skills"]).Split(' '))
			{
				planeInfo.skillKinds.Add(Calculator.EnumPars<SkillKind>(skill));
			}
			_planes.Add(planeInfo.planeKind, planeInfo);
		}
	}

	private PlaneStat ToPlaneStat(string values)
	{
		int[] v = Array.ConvertAll(values.Split(' '), int.Parse);
		return new PlaneStat { hp = v[0], sp = v[1], exp = v[2], workmanship = v[3], import = v[4], skillCoolTime = v[5], missileMinimum = v[6], missileFullCount = v[7] };
	}

	/// <summary>
	/// The template's design values, shared: copy it (the PlaneInfo copy constructor) to own a plane.
	/// </summary>
	public PlaneInfo GetPlaneInfo(int templateID)
	{
		return _planes[templateID];
	}

	/// <summary>
	/// Hands the gear's model to the callback. The art is not here: the model is a blank placeholder named
	/// after the gear's prefab.
	/// </summary>
	public void PlaneKindToPrefabInstance(int planeKind, EventGameObjectResult callback)
	{
		GameObject model = new GameObject(Calculator.TemplateIDToPrefabName(planeKind));
		model.AddComponent<PlaneModel>();
		callback(model);
	}

	/// <summary>
	/// Makes the player's fighter flying the plane at the position, its model on it; with isCamTarget the
	/// camera follows it.
	/// </summary>
	public Fighter CreatePlayerPlane(PlaneInfo planeInfo, Vector3 position, bool isCamTarget)
	{
		Fighter fighter = new GameObject("PlayerPlane").AddComponent<Fighter>();
		fighter.planeInfo = planeInfo;
		fighter.thisTrans.position = position;
		fighter.Init(true);

		PlaneKindToPrefabInstance(planeInfo.planeKind, delegate(GameObject model)
		{
			model.transform.SetParent(fighter.thisTrans, false);
		});

		if (isCamTarget)
		{
			DuelX.CamControl.camControl.SetTarget(fighter);
		}
		return fighter;
	}
}
