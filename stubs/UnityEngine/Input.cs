// Stand-in for UnityEngine.Input: the host presses keys for the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();

		/// <summary>
		/// Presses and releases a key during the next frame. Not a Unity API: the host's part.
		/// </summary>
		public static void PressKey(KeyCode key)
		{
			pending.Add(key);
		}

		public static bool GetKeyUp(KeyCode key) { return pressed.Contains(key); }

		internal static void BeginFrame()
		{
			pressed.UnionWith(pending);
			pending.Clear();
		}

		internal static void EndFrame()
		{
			pressed.Clear();
		}
	}
}
