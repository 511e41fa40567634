using UnityEngine;

namespace DuelX
{
	/// <summary>
	/// The player's sound options, kept in PlayerPrefs; both are on until turned off.
	/// </summary>
	public static class Option
	{
		public static bool enableMusic
		{
			get { return PlayerPrefs.GetInt("OptionMusic", 1) == 1; }
			set { PlayerPrefs.SetInt("OptionMusic", value ? 1 : 0); }
		}

		public static bool enableSound
		{
			get { return PlayerPrefs.GetInt("OptionSound", 1) == 1; }
			set { PlayerPrefs.SetInt("OptionSound", value ? 1 : 0); }
		}
	}
}
