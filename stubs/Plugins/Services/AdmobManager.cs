// Stand-in for the rewarded-video ad wrapper: there is never a video, so no reward is called back. It counts the
// requests it was asked.
public class AdmobManager
{
	private static readonly AdmobManager _instance = new AdmobManager();

	public static AdmobManager Instance
	{
		get { return _instance; }
	}

	public int videoRequests;

	public void ShowVideo(EventCall rewardCallback)
	{
		videoRequests++;
	}
}
