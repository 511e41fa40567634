// Stand-in for UnityEngine.Screen.
namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1920 by 1080 here, while Unity gives the real window size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}
}
