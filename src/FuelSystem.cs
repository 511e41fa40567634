using UnityEngine;
using Brasavel;

/// <summary>
/// The player's fuel (play count). Below the cap one fuel comes back every refill interval; rewards may go
/// past the cap.
/// </summary>
public class FuelSystem : MonoBehaviour
{
	public const int maxFuel = 10;
	public const int refillSeconds = 600;

	private static FuelSystem _instance;

	public static FuelSystem instance
	{
		get
		{
			if (_instance == null)
				_instance = new GameObject("FuelSystem").AddComponent<FuelSystem>();
			return _instance;
		}
	}

	/// <summary>
	/// Raised with the seconds left whenever the countdown to the next fuel changes.
	/// </summary>
	public System.Action<int> setAddFuelNextTime;

	private float _elapsed;
	private int _raisedNextTime = -1;

	public int fuelCount
	{
		get { return Profile.instance.fuel; }
	}

	/// <summary>
	/// Seconds until the next fuel comes back; 0 at the cap.
	/// </summary>
	public int addFuelNextTime
	{
		get { return fuelCount >= maxFuel ? 0 : refillSeconds - (int)_elapsed; }
	}

	public void AddPlayCount(int count)
	{
		Profile.instance.fuel += count;
		Profile.instance.Save();

		if (EventFunction.playEnableCountUpdate != null)
			EventFunction.playEnableCountUpdate(fuelCount);
	}

	void Update()
	{
		if (fuelCount >= maxFuel)
		{
			_elapsed = 0f;
		}
		else
		{
			_elapsed += Time.deltaTime;
			if (_elapsed >= refillSeconds)
			{
				_elapsed -= refillSeconds;
				AddPlayCount(1);
			}
		}

		if (addFuelNextTime != _raisedNextTime && setAddFuelNextTime != null)
		{
			_raisedNextTime = addFuelNextTime;
			setAddFuelNextTime(_raisedNextTime);
		}
	}
}
