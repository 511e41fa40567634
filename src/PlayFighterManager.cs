/// <summary>
/// The player's fighter in the scene and what it takes into play.
/// </summary>
public class PlayFighterManager
{
	private static readonly PlayFighterManager _instance = new PlayFighterManager();

	public static PlayFighterManager instance
	{
		get { return _instance; }
	}

	public Fighter player;
	public FighterPlayInfo playerPlayInfo = new FighterPlayInfo();
}
