/// <summary>
/// The top bar's list of the player's invitations.
/// </summary>
public class InviteListGUI : ListGUI
{
	public void ShowInviteGUI(EventCall closeCallback)
	{
		Show(closeCallback);
	}
}
