// Stand-in for the app store's in-app purchase wrapper. Billing is never ready here: _initFinish stays false
// unless a test sets it itself.
public class InAppPurchaseSystem
{
	private static readonly InAppPurchaseSystem _instance = new InAppPurchaseSystem();

	public static InAppPurchaseSystem instance
	{
		get { return _instance; }
	}

	public bool _initFinish;
}
