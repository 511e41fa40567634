namespace DuelX
{
	/// <summary>
	/// The camera's control: tilting the device in the lobby, touch and drag in the hangar screens.
	/// </summary>
	public enum CamMode
	{
		Acceleration,
		TouchControl,
	}
}
