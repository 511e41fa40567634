/// <summary>
/// Raised with the new amount whenever fuel, gold or jewels change.
/// </summary>
public static class EventFunction
{
	public static System.Action<int> playEnableCountUpdate;
	public static System.Action<int> goldUpdate;
	public static System.Action<int> jewelUpdate;
}
