// Stand-in for the Tapjoy analytics plug-in (TapjoyUnity.Tapjoy): keeps what it was told so a test can read it.
using System.Collections.Generic;

namespace TapjoyUnity
{
	public static class Tapjoy
	{
		/// <summary>
		/// The events tracked, as "category/name/value".
		/// </summary>
		public static readonly List<string> trackedEvents = new List<string>();
		public static string userID;
		public static int userLevel;

		public static void TrackEvent(string category, string name, long value)
		{
			trackedEvents.Add(string.Format("{0}/{1}/{2}", category, name, value));
		}

		public static void SetUserID(string id)
		{
			userID = id;
		}

		public static void SetUserLevel(int level)
		{
			userLevel = level;
		}
	}
}
