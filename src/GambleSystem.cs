using System;
using System.Text.Json.Serialization;
using Brasavel;
using DuelX;

/// <summary>
/// The lucky shop's two gear and two item slots. Each keeps its draw, handed on at every opening, until the slots
/// are drawn again by Refresh or once the day's refresh time has passed. Saved with the profile.
/// </summary>
public class GambleSystem
{
	private const int _refreshHour = 12;
	private const int _itemCount = 1;

	public static GambleSystem instance
	{
		get { return Profile.instance.gamble; }
	}

	public int refreshCount;
	public int gearOpenCount;

	[JsonInclude] private bool _isLock = true;
	[JsonInclude] private int[] _gears = new int[2];
	[JsonInclude] private ItemKind[] _items = new ItemKind[2];
	[JsonInclude] private DateTime _refreshTime;

	/// <summary>
	/// Whether the second slots are locked.
	/// </summary>
	[JsonIgnore]
	public bool isLock
	{
		get { return _isLock; }
		set { _isLock = value; Profile.instance.Save(); }
	}

	/// <summary>
	/// Draws the slots anew and clears the day's counts once the refresh time has passed, shows the next refresh
	/// time on the lucky shop, then runs the callback.
	/// </summary>
	public void CheckToRefreshTimeGamble(EventCall callback)
	{
		bool isFirst = _refreshTime == default(DateTime);
		if (DateTime.Now >= _refreshTime)
		{
			Draw();
			refreshCount = 0;
			gearOpenCount = 0;
			_refreshTime = DateTime.Today.AddHours(_refreshHour);
			if (_refreshTime <= DateTime.Now)
				_refreshTime = _refreshTime.AddDays(1);
			Profile.instance.Save();
		}

		Gamble gamble = StateBase.currentState as Gamble;
		if (gamble != null && isFirst)
			gamble.SetInitRefreshTimeGUI(_refreshTime);
		else if (gamble != null)
			gamble.SetRefreshTimeAndGUI(_refreshTime);

		if (callback != null)
			callback();
	}

	public void OpenGearGamble(int index, Action<PlaneInfo> callback)
	{
		gearOpenCount++;
		Profile.instance.Save();
		callback(new PlaneInfo(PlaneManager.instance.GetPlaneInfo(_gears[index])));
	}

	public void OpenItemGamble(int index, Action<ItemKind, int> callback)
	{
		callback(_items[index], _itemCount);
	}

	public void Refresh()
	{
		Draw();
		refreshCount++;
		Profile.instance.Save();
	}

	private void Draw()
	{
		for (int i = 0; i < _gears.Length; i++)
		{
			_gears[i] = UnityEngine.Random.Range(1, 123);
			_items[i] = (ItemKind)UnityEngine.Random.Range(0, 4);
		}
	}
}
