// Stand-in for UnityEngine.Debug: keeps the log for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		static readonly List<string> lines = new List<string>();

		public static void Log(object message) { lines.Add(Convert.ToString(message)); }
		public static void LogWarning(object message) { lines.Add("Warning: " + message); }
		public static void LogError(object message) { lines.Add("Error: " + message); }
		public static void LogException(Exception exception) { lines.Add("Exception: " + exception); }

		/// <summary>
		/// The lines logged since the last call, for the host. Not a Unity API.
		/// </summary>
		public static List<string> TakeLog()
		{
			var taken = new List<string>(lines);
			lines.Clear();
			return taken;
		}
	}
}
