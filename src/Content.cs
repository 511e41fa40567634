/// <summary>
/// Addresses on the content server.
/// </summary>
public static class Content
{
	/// <summary>
	/// The address of the text file that gives the store page of the newest app version.
	/// </summary>
	public static string Market_URL()
	{
		return "http://cdn.game.example/live/market.txt";
	}
}
