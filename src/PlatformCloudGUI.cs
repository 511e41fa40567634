/// <summary>
/// The top bar's list of the player's game service's cloud saves.
/// </summary>
public class PlatformCloudGUI : ListGUI
{
	public void ShowPlatformCloudGUI(EventCall closeCallback)
	{
		Show(closeCallback);
	}
}
