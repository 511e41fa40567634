// Stand-in for UnityEngine.Application. persistentDataPath is a setting: the PERSISTENT_DATA_PATH environment
// variable, else a folder in the user's home.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static event Action quitting;

		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "plane-game");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

		public static void Quit()
		{
			Debug.Log("Application.Quit");
			quitting?.Invoke();
		}

		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}
	}
}
