using System;
using System.Collections.Generic;
using Brasavel;
using UnityEngine;

/// <summary>
/// Logs a local profile in by nickname, loads its data into the game's systems and reports the result through
/// accountResult.
/// </summary>
public class AppStartAccountSystem : MonoBehaviour
{
	private static AppStartAccountSystem _instance;

	public static AppStartAccountSystem instance
	{
		get { return _instance; }
	}

	public Action<bool> accountResult;

	void Awake()
	{
		_instance = this;
	}

	/// <summary>
	/// The nickname's saved profile, or a new one, becomes the one in use; an empty nickname fails.
	/// </summary>
	public void Login(string nickname)
	{
		bool success = !string.IsNullOrWhiteSpace(nickname);
		if (success)
		{
			Profile profile = Profile.Login(nickname);
			TextLanguage.SetPlayerName(profile.currentNickname);
			ScenarioManager.instance.InitScenarioPlayerLocalAndCloudData(MsJson.Deserialize(profile.ScenarioDatas) as Dictionary<string, object>);
		}

		if (accountResult != null)
			accountResult(success);
	}
}
