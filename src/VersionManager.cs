/*
 * Keeps local version records for design data, gear asset bundles and map asset bundles, and
 * compares them with remote version files to decide what to download. CheckVersion reads the three
 * local records and then calls back. The other coroutines fetch a remote version with up to ten
 * attempts, showing the shared loading box and progress bar while waiting. When a version differs,
 * they run the download step first and only then save the new version, so an interrupted update is
 * retried on a later check.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using Brasavel;

public class VersionManager : MonoBehaviour
{
    private static VersionManager _instance;
	public static VersionManager instance
	{
		get
		{
			// The first access creates a host GameObject carrying this component.
			if(_instance == null)
				_instance = new GameObject("VersionManager").AddComponent<VersionManager>();
			
			return _instance;
		}
	}
	private string _dataVersion;
	private string _appVersion = "1";
	
	private string _gearAssetBundleVersion;
	
	private IDictionary<string, string> _mapAssetBundleVersion = new Dictionary<string, string>();
	
	private EventCall _callback;
	
	#region public

	public void CheckVersion(EventCall callback)
	{
		_callback = callback;

        StartCoroutine(CheckResourcesFile());
	}
	private IEnumerator CheckResourcesFile()
	{
		InitDataVersion();
		InitGearVersion();
		InitMapVersion();
		// One frame passes before the callback, after all three records are loaded.
		yield return null;

		if(_callback != null)
			_callback();
	}
	
	#endregion

	#region private
	
	private void InitDataVersion()
	{
		FileStream file;
		StreamReader sr;
		
		string path = Calculator.PathForDocumentsFile("ver.info");
		if(SearchFile(path))
		{			
			file = new FileStream(path, FileMode.Open);
			
			sr = new StreamReader(file);
			// Only the first line is used; an empty file gives "1", the same as a missing one.
			_dataVersion = (sr.ReadLine() ?? "1").Trim();
			
			sr.Close();
			file.Close();
		}
		else
		{
			_dataVersion = "1";
		}
	}
	private void InitGearVersion()
	{
		FileStream file;
		StreamReader sr;
		
		string path = Calculator.PathForDocumentsFile("Ver_Gear.txt");
		if(SearchFile(path))
		{			
			file = new FileStream(path, FileMode.Open);
			
			sr = new StreamReader(file);
			// The whole trimmed file is the gear version; a missing file means "0".
			_gearAssetBundleVersion = sr.ReadToEnd().Trim();
			
			sr.Close();
			file.Close();
		}
		else
		{
			_gearAssetBundleVersion = "0";
		}
	}
	private void InitMapVersion()
	{
		FileStream file;
		StreamReader sr;
		string[] dataArray;
		
		string path = Calculator.PathForDocumentsFile("Ver_Map.txt");
		// An empty file, as an interrupted write leaves it, reads as no file.
		if(SearchFile(path) && new FileInfo(path).Length > 0)
		{
			file = new FileStream(path, FileMode.Open);
			
			sr = new StreamReader(file);
			dataArray = sr.ReadToEnd().Trim().Split('\n');
			
			sr.Close();
			file.Close();
			
			for (int i = 0; i < dataArray.Length; ++i) 
			{
				// Each line holds a bundle name and a version separated by a tab or space, the
				// format that CheckMapDataVersionToUpdate writes back.
				string[] strArr = dataArray[i].Split (new char[] { '\t', ' ' });
				_mapAssetBundleVersion[strArr[0]] = strArr[1];
			}
		}
		else
		{
			// With no record, every map from Map3 to Map12 (the enum value stepped by one) gets
			// version "0" for both its Android and its iPhone bundle.
			for (BackgroundKind i = BackgroundKind.Map3; i <= BackgroundKind.Map12; ++ i) 
			{
				_mapAssetBundleVersion[string.Format("{0}_Android.unity3d", i.ToString())] = "0";
				_mapAssetBundleVersion[string.Format("{0}_iPhone.unity3d", i.ToString())] = "0";
			}
				
		}
	}
	private IEnumerator UpdateDataInfo(string fileName, string url)
	{
		UIProgressBar progress = MessageBox.instance._loadingProgressbar;
		bool isDownloaded = false;
		int requestCount = 0;
		
		// Retries with no limit until a response comes back without an error. After an error the
		// local copy is deleted, and the loop waits for the user to dismiss the message before
		// trying again.
		while(!isDownloaded)
		{
			requestCount ++;
			MessageBox.instance.PlayLoadingBox(true);
			progress.gameObject.SetActive(true);
			WWW www = new WWW(url);
			
			while(!www.isDone)
			{
				progress.value = www.progress;
				yield return new WaitForEndOfFrame();
			}
			
			progress.gameObject.SetActive(false); 
			MessageBox.instance.PlayLoadingBox(false);
			if(www.bytes != null)
			{
				if(www.error != null)
				{
					var finfo = new FileInfo(Calculator.PathForDocumentsFile(fileName));
					if(finfo.Exists)
						finfo.Delete();
					
					bool isWait = true;
					MessageBox.instance.PlayMessageBox(TextLanguage.GetText(www.error + "\n" + fileName), Color.white, ()=>{isWait = false; isDownloaded = false;}, 0, 40);
					while(isWait)
					{
						yield return null;
					}
				}
				else
				{
					isDownloaded = true;
					// FileMode.Create truncates any older copy before the text is written.
					FileStream fs = new FileStream(Calculator.PathForDocumentsFile(fileName), FileMode.Create, FileAccess.Write);
					StreamWriter sw = new StreamWriter(fs);

					sw.Write(www.text);
					sw.Close();
					fs.Close();
				}
			}
		}
	}
	private IEnumerator CheckUpdateDataVersion()
	{

		bool isDownloaded = false;
		int requestCount = 0;
		UIProgressBar progress = MessageBox.instance._loadingProgressbar;
		while(!isDownloaded)
		{
			MessageBox.instance.PlayLoadingBox(true);			
			progress.gameObject.SetActive(true);
			requestCount ++;
			WWW www = new WWW("http://cdn.game.example/live/design/ver.info");
			
			while(!www.isDone)
			{
				progress.value = www.progress;
				yield return new WaitForEndOfFrame();
			}
			
			progress.gameObject.SetActive(false); 
			MessageBox.instance.PlayLoadingBox(false);
			
			if(www.bytes != null && www.isDone && www.error == null)
			{				
				isDownloaded = true;

				// Versions compare as numbers, e.g. remote "1.2" beats local "1.10" because 1.2 >
				// 1.1.
				if(float.Parse(www.text) > float.Parse(_dataVersion))
				{
					MessageBox.instance.PlayLoadingBox(true);
					yield return StartCoroutine(UpdateDataInfo("DualX_Design_Database - D_Exp.json", GetDataDesignFileURL("DualX_Design_Database - D_Exp.json")));
					yield return StartCoroutine(UpdateDataInfo("DualX_Design_Database - D_Gear.json", GetDataDesignFileURL("DualX_Design_Database - D_Gear.json")));
					yield return StartCoroutine(UpdateDataInfo("DualX_Design_Database - D_GearSkill.json", GetDataDesignFileURL("DualX_Design_Database - D_GearSkill.json")));
					yield return StartCoroutine(UpdateDataInfo("DualX_Design_Database - D_ScenarioReward.json", GetDataDesignFileURL("DualX_Design_Database - D_ScenarioReward.json")));
					yield return StartCoroutine(UpdateDataInfo("DualX_Design_Database - D_Scenario.json", GetDataDesignFileURL("DualX_Design_Database - D_Scenario.json")));
                    yield return StartCoroutine(UpdateDataInfo("DualX_Design_Database - D_StarScore.json", GetDataDesignFileURL("DualX_Design_Database - D_StarScore.json")));
                    yield return StartCoroutine(UpdateDataInfo("DualX_Design_Database - D_AceGearAI.json", GetDataDesignFileURL("DualX_Design_Database - D_AceGearAI.json")));

					// ver.info is rewritten only after all seven files are fetched, so an
					// interrupted update still sees the old version and repeats next time.
					FileStream fs = new FileStream(Calculator.PathForDocumentsFile("ver.info"), FileMode.Create, FileAccess.Write);
					StreamWriter sw = new StreamWriter(fs);
					sw.Write(www.text);
					sw.Close();
					fs.Close();

					InitDataVersion();
					MessageBox.instance.PlayLoadingBox(false);
					
				}
				// This runs whether or not an update happened, and it downloads any design file
				// that is missing locally.
				yield return StartCoroutine(CheckFiles());
			}
				
			// The loop stops after the tenth failed attempt, with no message shown.
			if(requestCount == 10 && !isDownloaded)
				break;
		}
	}

	private string GetDataDesignFileURL(string fileName)
	{
		// Spaces in file names become '+' in the request path.
		return string.Concat ("http://cdn.game.example/live/design/", fileName.Replace (' ', '+'));
	}

	private IEnumerator CheckFiles()
	{
		yield return StartCoroutine(SearchNotFileDownload("DualX_Design_Database - D_Exp.json", GetDataDesignFileURL("DualX_Design_Database - D_Exp.json")));
		yield return StartCoroutine(SearchNotFileDownload("DualX_Design_Database - D_Gear.json", GetDataDesignFileURL("DualX_Design_Database - D_Gear.json")));
		yield return StartCoroutine(SearchNotFileDownload("DualX_Design_Database - D_GearSkill.json", GetDataDesignFileURL("DualX_Design_Database - D_GearSkill.json")));
		yield return StartCoroutine(SearchNotFileDownload("DualX_Design_Database - D_ScenarioReward.json", GetDataDesignFileURL("DualX_Design_Database - D_ScenarioReward.json")));

		yield return StartCoroutine(SearchNotFileDownload("DualX_Design_Database - D_Scenario.json", GetDataDesignFileURL("DualX_Design_Database - D_Scenario.json")));
        yield return StartCoroutine(SearchNotFileDownload("DualX_Design_Database - D_StarScore.json", GetDataDesignFileURL("DualX_Design_Database - D_StarScore.json")));
        yield return StartCoroutine(SearchNotFileDownload("DualX_Design_Database - D_AceGearAI.json", GetDataDesignFileURL("DualX_Design_Database - D_AceGearAI.json")));
	}

	public IEnumerator CheckGearDataVersionToUpdate(EventResultBoolCoroutine callback)
	{
		if(_gearAssetBundleVersion == string.Empty)
			InitGearVersion();
		
		UIProgressBar progress = MessageBox.instance._loadingProgressbar;
		
		bool isDownloaded = false;
		int requestCount = 0;
		
		while(!isDownloaded)
		{
			MessageBox.instance.PlayLoadingBox(true);
			progress.gameObject.SetActive(true);
			requestCount ++;
			WWW www = new WWW("http://cdn.game.example/live/resource/gear/Ver_Gear.txt");
			
			while(!www.isDone)
			{
				progress.value = www.progress;
				yield return new WaitForEndOfFrame();
			}
			
			progress.gameObject.SetActive(false); 
			MessageBox.instance.PlayLoadingBox(false);
			if(www.error == null && www.text != null)
			{
				isDownloaded = true;

				// Equal versions tell the callback nothing is needed. Otherwise callback(false)
				// runs to completion before the new version is saved, so an interrupted download
				// leaves the old version in place.
				if(float.Parse(www.text) == float.Parse(_gearAssetBundleVersion))
				{
					if(callback != null)
						yield return StartCoroutine(callback(true));
				}
				else
				{
					if(callback != null)
						yield return StartCoroutine(callback(false));
					
					FileStream fs = new FileStream(Calculator.PathForDocumentsFile("Ver_Gear.txt"), FileMode.Create, FileAccess.Write);
					StreamWriter sw = new StreamWriter(fs);
					
					sw.Write(www.text);
					sw.Close();
					fs.Close();
					
					InitGearVersion();
					yield return null;
				}
			}
			
			if(requestCount == 10 && !isDownloaded)
				break;
		}
	}
	public IEnumerator CheckMapDataVersionToUpdate(EventResultMapCheckCoroutine callback, BackgroundKind mapKind)
	{
		UIProgressBar progress = MessageBox.instance._loadingProgressbar;
		
		bool isDownloaded = false;
		int requestCount = 0;
		
		while(!isDownloaded)
		{
			MessageBox.instance.PlayLoadingBox(true);
			progress.gameObject.SetActive(true);
			requestCount ++;
			WWW www = new WWW("http://cdn.game.example/live/resource/map/Ver_Map.txt");
			
			while(!www.isDone)
			{
				progress.value = www.progress;
				yield return new WaitForEndOfFrame();
			}
			
			progress.gameObject.SetActive(false);
			MessageBox.instance.PlayLoadingBox(false);
			if(www.error == null && www.text != null)
			{
				isDownloaded = true;
				
				string targetVersion = "0";
				string[] data = www.text.Trim().Split('\n');
				// Remote lines come in pairs per map, starting at Map3: i = 0 moves Map2 to Map3,
				// i = 1 stays on Map3, i = 2 moves to Map4, and so on. Only the Android line of
				// the requested map sets targetVersion, which stays "0" if none matches.
				BackgroundKind map = BackgroundKind.Map2;
				
				for (int i = 0; i < data.Length; ++i) 
				{					
					if(i % 2 == 0)
						map += 1;
					
					if(map == mapKind)
					{
						string[] info = data[i].Split(new char[]{'\t', ' '});
						if(info[0] == string.Format("{0}_Android.unity3d", mapKind.ToString()))
							targetVersion = info[1].Trim();
					}
				}
				
				if(callback != null)
				{
					string key = string.Format("{0}_Android.unity3d", mapKind.ToString());
					if(float.Parse(targetVersion) == float.Parse(_mapAssetBundleVersion[key]))
					{
						yield return StartCoroutine(callback(true, mapKind));
					}
					else
					{
						yield return StartCoroutine(callback(false, mapKind));
						// Only the Android key is compared and updated; the iPhone entries are
						// saved back unchanged.
						_mapAssetBundleVersion[key] = targetVersion;
						
						string saveData = string.Empty;
						
						var datas = _mapAssetBundleVersion.GetEnumerator();
						
						// The whole dictionary is written out as name-tab-version lines joined by
						// newlines, which is what InitMapVersion parses.
						for (int i = 0; i < _mapAssetBundleVersion.Count; ++i) 
						{
							datas.MoveNext ();
							
							if(i != 0)
								saveData += '\n';
					
							saveData += string.Format("{0}\t{1}", datas.Current.Key, datas.Current.Value);
						}
						
						FileStream fs = new FileStream(Calculator.PathForDocumentsFile("Ver_Map.txt"), FileMode.Create, FileAccess.Write);
						StreamWriter sw = new StreamWriter(fs);
						
						sw.Write(saveData);
						sw.Close();
						fs.Close();
					}
				}
			}
			
			if(requestCount == 10 && !isDownloaded)
				break;
		}
	}

	#endregion
	
	#region utility
	
	private bool SearchFile(string path)
	{
		FileInfo finfo = new FileInfo(path);
		return finfo.Exists;
	}
	
	private IEnumerator SearchNotFileDownload(string fileName, string url)
	{		
		if(!SearchFile(Calculator.PathForDocumentsFile(fileName)))
		{
			yield return StartCoroutine(UpdateDataInfo(fileName, url));
		}
	}

	#endregion
	
	#region server
	
	public string gearsAssetVersion
	{
		get{return _gearAssetBundleVersion;}
	}
	public string dataVersion
	{
		get{return _dataVersion;}
	}
	public string appVersion
	{
		get{return _appVersion;}
	}
	
	public string GetMapVersion(BackgroundKind mapKind)
	{
		// Looks up the Android key; the dictionary indexer throws KeyNotFoundException for a map
		// missing from the record.
		return _mapAssetBundleVersion[string.Format("{0}_Android.unity3d", mapKind.ToString())];
	}
	private void ResultProjectGetData(Dictionary<string, object> json)
	{
		if(json == null)
		{
			MessageBox.instance.PlayMessageBox(TextLanguage.GetText("MsgNetworkError"), Color.white, null, 0, 40);
			MessageBox.instance.PlayLoadingBox(false);
			return;
		}
		else if(!(bool)json["RET"])
		{
			MessageBox.instance.PlayMessageBox(TextLanguage.GetText("MsgServerGetDataFail"), Color.white, null, 0, 40);
			MessageBox.instance.PlayLoadingBox(false);
			return;
		}
		else if((int)(long)json["RCODE"] >= 0)
		{
			Dictionary<string, object> data = MsJson.Deserialize(json["PINFO"].ToString()) as Dictionary<string, object>;
			
			int clientVer = int.Parse(data["ClientVerAndroid"].ToString());
			
			// A newer client version shows a prompt whose callback, AppNewVersionInstall, opens
			// the market address; otherwise the local records are loaded.
			if(clientVer > int.Parse(_appVersion))
			{
				MessageBox.instance.PlayMessageBox(TextLanguage.GetText("MsgNewVersion"), Color.white, AppNewVersionInstall, 0, 40);
				MessageBox.instance.PlayLoadingBox(false);
				return;
			}
			else
			{	
				StartCoroutine(CheckResourcesFile());
				return;
			}
		}

		MessageBox.instance.PlayMessageBox(TextLanguage.GetText("MsgServerGetDataFail"), Color.white, null, 0, 40);
		MessageBox.instance.PlayLoadingBox(false);
	}
	
	private void AppNewVersionInstall()
	{
		StartCoroutine(RequestMarketURLToOpen());
	}
	private IEnumerator RequestMarketURLToOpen()
	{
		MessageBox.instance.PlayLoadingBox(true);
		bool isDownloaded = false;
		int requestCount = 0;
		UIProgressBar progress = MessageBox.instance._loadingProgressbar;
		while(!isDownloaded)
		{
			MessageBox.instance.PlayLoadingBox(true);
			progress.gameObject.SetActive(true);
			requestCount ++;
			WWW www = new WWW(Content.Market_URL());
			
			while(!www.isDone)
			{
				progress.value = www.progress;
				yield return new WaitForEndOfFrame();
			}
			
			progress.gameObject.SetActive(false);
			MessageBox.instance.PlayLoadingBox(false);
			
			if(www.bytes != null && www.isDone && www.error == null)
			{				
				isDownloaded = true;
				// The response body itself is the address that gets opened.
				Application.OpenURL(www.text);

			}
			
			// After the tenth failed attempt the user is told and the loop stops.
			if(requestCount == 10 && !isDownloaded)
			{
				MessageBox.instance.PlayMessageBox(TextLanguage.GetText("MsgServerGetDataFail"), Color.white, null, 0, 40);
				break;
			}
		}
		MessageBox.instance.PlayLoadingBox(false);
	}

	#endregion
}
