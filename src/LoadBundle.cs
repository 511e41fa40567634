using UnityEngine;
using System.Collections;
using System.IO;

/// <summary>
/// Gets a map's asset bundle ready before a mission plays on it. The content server holds the bundles of Map3 to
/// Map12; the other maps are built in.
/// </summary>
public class LoadBundle : MonoBehaviour
{
	private const string MapBundleURL = "http://cdn.game.example/live/resource/map/";

	private static LoadBundle _instance;
	private bool _isMapReady;

	public static LoadBundle Instance
	{
		get
		{
			if (_instance == null)
				_instance = new GameObject("LoadBundle").AddComponent<LoadBundle>();
			return _instance;
		}
	}

	/// <summary>
	/// Checks the map bundle's version with the content server and fetches the bundle when it is not the latest,
	/// then calls back true when the map is ready, false when it could not be had.
	/// </summary>
	public IEnumerator LoadAssetBundleMapInitCheck(System.Action<bool> callback, BackgroundKind mapKind)
	{
		_isMapReady = mapKind < BackgroundKind.Map3 || mapKind > BackgroundKind.Map12;
		if (!_isMapReady)
			yield return StartCoroutine(VersionManager.instance.CheckMapDataVersionToUpdate(LoadMapBundle, mapKind));
		callback(_isMapReady);
	}

	private IEnumerator LoadMapBundle(bool isLatest, BackgroundKind mapKind)
	{
		string fileName = string.Format("{0}_Android.unity3d", mapKind.ToString());
		string path = Calculator.PathForDocumentsFile(fileName);
		if (isLatest && File.Exists(path))
		{
			_isMapReady = true;
			yield break;
		}

		MessageBox.instance.PlayLoadingBox(true);
		WWW www = new WWW(MapBundleURL + fileName);
		yield return www;
		MessageBox.instance.PlayLoadingBox(false);
		if (www.error == null)
		{
			File.WriteAllBytes(path, www.bytes);
			_isMapReady = true;
		}
	}
}
