using System.Collections.Generic;
using Brasavel;

/// <summary>
/// The player's planes, kept in order with the profile, and the one flown. Workmanship raises a plane's level:
/// 100 a level, up to level 10.
/// </summary>
public class PlaneInventory
{
	private const int _levelWorkmanship = 100;
	private const int _maxLevel = 10;

	private static readonly PlaneInventory _instance = new PlaneInventory();

	public static PlaneInventory instance
	{
		get { return _instance; }
	}

	public List<PlaneInfo> planes
	{
		get { return Profile.instance.planes; }
	}

	/// <summary>
	/// The planes' UIDs, in the planes' order.
	/// </summary>
	public List<int> planeIndexList
	{
		get { return planes.ConvertAll(p => p.uid); }
	}

	/// <summary>
	/// The plane flown: the profile's current one, else the first. Seeing a plane clears its new mark;
	/// SetServerCurrentPlaneInfo saves the choice.
	/// </summary>
	public PlaneInfo currentPlaneInfo
	{
		get
		{
			PlaneInfo current = planes.Find(p => p.uid == Profile.instance.currentPlaneUID);
			return current != null || planes.Count == 0 ? current : planes[0];
		}
		set
		{
			Profile.instance.currentPlaneUID = value.uid;
			value.isNew = false;
		}
	}

	public int PlaneInfoToUID(PlaneInfo planeInfo)
	{
		return planeInfo.uid;
	}

	public PlaneInfo IndexToPlaneInfo(int index)
	{
		return planes[index];
	}

	/// <summary>
	/// Adds the plane under a new UID, marked new, and saves.
	/// </summary>
	public void AddPlane(PlaneInfo planeInfo)
	{
		int uid = 0;
		foreach (PlaneInfo plane in planes)
		{
			uid = System.Math.Max(uid, plane.uid);
		}
		planeInfo.uid = uid + 1;
		planeInfo.isNew = true;
		planes.Add(planeInfo);
		Profile.instance.Save();
	}

	public bool IsNewPlane()
	{
		return planes.Exists(p => p.isNew);
	}

	/// <summary>
	/// Saves the current plane with the profile. The game's server is not here, so there is no answer to wait
	/// for.
	/// </summary>
	public void SetServerCurrentPlaneInfo(bool isWait)
	{
		Profile.instance.currentPlaneUID = PlaneInfoToUID(currentPlaneInfo);
		Profile.instance.Save();
	}

	/// <summary>
	/// Adds workmanship to the plane and sets its level from the total (a level each 100, at most 10) and the
	/// level's share; a plane at the top level keeps no more.
	/// </summary>
	public void SetPlaneDataAddWorkmanship(int uid, float addWorkmanship)
	{
		PlaneInfo planeInfo = planes.Find(p => p.uid == uid);
		float maxWorkmanship = (_maxLevel - 1) * _levelWorkmanship;
		planeInfo.totalWorkmanship = System.Math.Min(planeInfo.totalWorkmanship + addWorkmanship, maxWorkmanship);
		planeInfo.level = (int)(planeInfo.totalWorkmanship / _levelWorkmanship) + 1;
		planeInfo.currentWorkmanship = planeInfo.totalWorkmanship - (planeInfo.level - 1) * _levelWorkmanship;
		Profile.instance.Save();
	}
}
