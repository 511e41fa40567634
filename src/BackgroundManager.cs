/// <summary>
/// The map behind the planes and, in play, its obstacles. The maps' art is not here, so it keeps what it shows.
/// </summary>
public class BackgroundManager
{
	private static readonly BackgroundManager _instance = new BackgroundManager();

	public static BackgroundManager instance
	{
		get { return _instance; }
	}

	public BackgroundKind backgroundKind;
	public ObstacleKind obstacleKind;

	public void Reset(bool isPlay, BackgroundKind backgroundKind, ObstacleKind obstacleKind)
	{
		this.backgroundKind = backgroundKind;
		this.obstacleKind = isPlay ? obstacleKind : ObstacleKind.Null;
	}
}
