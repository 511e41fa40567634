/// <summary>
/// The top bar's list of the player's messages.
/// </summary>
public class MessageListGUI : ListGUI
{
	public void ShowMessageGUI(EventCall closeCallback)
	{
		Show(closeCallback);
	}
}
