using Brasavel;

/// <summary>
/// The player's gold and jewels. Each change is saved with the profile and raised with the new amount.
/// </summary>
public class MoneySystem
{
	private static readonly MoneySystem _instance = new MoneySystem();

	public static MoneySystem instance
	{
		get { return _instance; }
	}

	public int GetMoney(MoneyKind kind)
	{
		return kind == MoneyKind.Gold ? Profile.instance.gold : Profile.instance.jewel;
	}

	public void AddMoney(MoneyKind kind, int amount)
	{
		SetMoney(kind, GetMoney(kind) + amount);
	}

	/// <summary>
	/// Callers check that the player has the amount first.
	/// </summary>
	public void ConsumeMoney(MoneyKind kind, int amount)
	{
		SetMoney(kind, GetMoney(kind) - amount);
	}

	private void SetMoney(MoneyKind kind, int amount)
	{
		Profile profile = Profile.instance;
		if (kind == MoneyKind.Gold)
			profile.gold = amount;
		else
			profile.jewel = amount;
		profile.Save();

		System.Action<int> update = kind == MoneyKind.Gold ? EventFunction.goldUpdate : EventFunction.jewelUpdate;
		if (update != null)
			update(amount);
	}
}
