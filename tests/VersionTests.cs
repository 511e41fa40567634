/*
 * Tests how VersionManager reads saved version files from the documents path and compares them
 * with a ContentServer. The callbacks Record and RecordMap add their result to _results, so the
 * order of results can be asserted. CheckVersion must run before the gear and map checks.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class VersionTests : GameTest
{
	/// <summary>
	/// Shared by both callbacks. xUnit makes a new class instance for each test, so the list starts
	/// empty.
	/// </summary>
	readonly List<bool> _results = new List<bool>();

	IEnumerator Record(bool result)
	{
		_results.Add(result);
		yield break;
	}

	/// <summary>
	/// Matches the map-check callback shape and records only the result.
	/// </summary>
	IEnumerator RecordMap(bool result, BackgroundKind mapKind)
	{
		_results.Add(result);
		yield break;
	}

	[Fact]
	public void CheckVersionReadsTheSavedVersionsOrTheirDefaultsThenCallsBack()
	{
		Directory.CreateDirectory(dataPath);
		File.WriteAllText(Calculator.PathForDocumentsFile("Ver_Gear.txt"), "4\n");
		// Each line holds a bundle name, a tab and a version. Map5 reads 2, the value on the
		// Android line.
		File.WriteAllText(Calculator.PathForDocumentsFile("Ver_Map.txt"), "Map5_Android.unity3d\t2\nMap5_iPhone.unity3d\t3");
		bool called = false;

		VersionManager.instance.CheckVersion(() => called = true);
		Frames(1);

		Assert.True(called);
		// With no data version saved, dataVersion reads "1". The gear version comes from the file.
		Assert.Equal("1", VersionManager.instance.dataVersion);
		Assert.Equal("4", VersionManager.instance.gearsAssetVersion);
		Assert.Equal("2", VersionManager.instance.GetMapVersion(BackgroundKind.Map5));

		// Without the map file, a map reads "0". An empty map file still lets the callback run.
		File.Delete(Calculator.PathForDocumentsFile("Ver_Map.txt"));
		VersionManager.instance.CheckVersion(null);
		Frames(1);
		Assert.Equal("0", VersionManager.instance.GetMapVersion(BackgroundKind.Map12));

		File.WriteAllText(Calculator.PathForDocumentsFile("Ver_Map.txt"), "");
		called = false;
		VersionManager.instance.CheckVersion(() => called = true);
		Frames(1);
		Assert.True(called);
	}

	[Fact]
	public void GearAndMapVersionsAreCheckedWithTheContentServerAndSavedWhenNew()
	{
		Build<MessageBox>("MessageBox: MessageBox");
		VersionManager version = VersionManager.instance;
		version.CheckVersion(null);
		Frames(1);
		using (new ContentServer())
		{
			for (int run = 0; run < 2; run++)
			{
				version.StartCoroutine(version.CheckGearDataVersionToUpdate(Record));
				version.StartCoroutine(version.CheckMapDataVersionToUpdate(RecordMap, BackgroundKind.Map12));
				// Each run starts both checks and waits until it has added two results. The first
				// run gives false twice, the second true twice.
				ContentServer.RunUntil(() => _results.Count == 2 * (run + 1));
			}
		}

		Assert.Equal(new[] { false, false, true, true }, _results);
		// Afterwards Map12 is at 1 and saved in the map file, Map11 stays at 0, and the gear file
		// holds 1.
		Assert.Equal("1", version.GetMapVersion(BackgroundKind.Map12));
		Assert.Equal("0", version.GetMapVersion(BackgroundKind.Map11));
		Assert.Equal("1", File.ReadAllText(Calculator.PathForDocumentsFile("Ver_Gear.txt")).Trim());
		Assert.Contains("Map12_Android.unity3d\t1", File.ReadAllText(Calculator.PathForDocumentsFile("Ver_Map.txt")));
	}
}
