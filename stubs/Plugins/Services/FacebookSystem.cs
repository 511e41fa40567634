// Stand-in for the Facebook sign-in wrapper: never logged in.
public class FacebookSystem
{
	private static readonly FacebookSystem _facebook = new FacebookSystem();

	public static FacebookSystem facebook
	{
		get { return _facebook; }
	}

	public bool isLogin
	{
		get { return false; }
	}
}
