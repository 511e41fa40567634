using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's loop and the game's singletons are shared, so test classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with its own save folder and the English text loaded, and fails when a
/// script threw inside the player loop.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataPath);
		PlayerLoop.Reset();
		Debug.TakeLog();
		while (PopupManager.getInstance.GetStackCount() > 0)
			PopupManager.getInstance.Pop();
		ItemManager.instance.selectItems.Clear();
		TextLanguage.Init(SystemLanguage.English);
	}

	public void Dispose()
	{
		var thrown = PlayerLoop.exceptions.ToArray();
		PlayerLoop.Reset();
		if (Directory.Exists(dataPath))
			Directory.Delete(dataPath, true);
		Assert.Empty(thrown);
	}

	protected static Dictionary<string, object> Json(string text)
	{
		return Brasavel.MsJson.Deserialize(text) as Dictionary<string, object>;
	}

	/// <summary>
	/// A design table as shipped in src/Resources/Design.
	/// </summary>
	protected static Dictionary<string, object> Table(string name)
	{
		return Json(Resources.Load<TextAsset>("Design/DualX_Design_Database - " + name).text);
	}

	protected static T Build<T>(string view)
	{
		return ViewFile.Build(view).GetComponent<T>();
	}

	protected static void Frames(int count)
	{
		PlayerLoop.RunFrames(count);
	}
}
