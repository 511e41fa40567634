/*
 * Keeps each mission's design row and the player's progress in two dictionaries that share the ids
 * "1" up to the design row count, picks the mission to resume, and launches and scores mission,
 * tutorial, PVP and event scenes. InitScenarioTable must run first, because both progress loaders
 * size their loops from the design dictionary. Either InitScenarioPlayerLocalAndCloudData or the
 * coroutine started by InitScenarioPlayerData then fills progress for every id. PlayMission or
 * PlayEvent creates the scene component and records the current id, and
 * SetCurrentScenarioSuccessResult later updates that id's counts, stars and best score, reports
 * leaderboard and achievements, and saves the record to the profile. The current id, next id and
 * current step are shared state that the launch, result and achievement methods all read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ScenarioManager : MonoBehaviour {

	/// <summary>
	/// Holds the component returned by instance. The getter assigns it when it creates one, and no
	/// other code in this class writes it.
	/// </summary>
	private static ScenarioManager _instance;
	/// <summary>
	/// The live scene component for the running mission or event. PlayMission and PlayEvent destroy
	/// its GameObject before replacing it, and the result and achievement code read its kind and
	/// success flag.
	/// </summary>
	private Scenario _currentScenario;
	/// <summary>
	/// Key into both dictionaries for currentScenarioInfo, currentScenarioData and
	/// SetCurrentScenarioSuccessResult, so it must name a loaded id before any of those run.
	/// </summary>
	private string _currentScenarioID;
	private string _nextScenarioID;
	/// <summary>
	/// Step whose missions CheckAchievementUpdate counts. Nothing in this class derives it from the
	/// mission, so callers set it through currentScenarioStep before a result is recorded.
	/// </summary>
	private ScenarioStep _currentScenarioStep;
	/// <summary>
	/// Chosen by PlayMission before the map bundle loads and exposed through backgroundKind.
	/// PlayEvent leaves it unchanged.
	/// </summary>
	private BackgroundKind _backgroundKind;
	public string _scenarioNumberName;
	private bool _isPlay;
	private int _missionKey;

	/// <summary>
	/// Player progress per mission id. Both loaders add one entry for every id from "1" to the
	/// design count, so a lookup by any design id succeeds after loading. Star dictionaries hold
	/// the keys "Ace", "Hero" and "Trainee".
	/// </summary>
	private Dictionary<string, ScenarioData> _scenarioData = new Dictionary<string, ScenarioData>();
	/// <summary>
	/// Static design rows per mission id, filled by InitScenarioTable from the consecutive keys
	/// "1", "2" and so on.
	/// </summary>
	private Dictionary<string, ScenarioInfo> _scenarioInfo = new Dictionary<string, ScenarioInfo>();

	
	private int _currentChapter = 1;

	
	public static ScenarioManager instance
	{
		get
		{
			// Unity's overloaded equality treats a destroyed component as null. After the object
			// is destroyed, the next access builds a fresh GameObject named "ScenarioManager"
			// whose dictionaries start empty and must be loaded again.
			if(_instance == null)
			{
                GameObject gb = new GameObject("ScenarioManager");
				_instance = gb.AddComponent<ScenarioManager>();
			}
			return _instance;
		}
	}
		

	/// <summary>
	/// Converts the design table's division text to a step. Exactly "1" through "13" map to the
	/// matching step. Any other text, such as "0", "14" or a null string, matches no case and
	/// returns Other.
	/// </summary>
	ScenarioStep StringToScenarioStep(string scenarioStep){
		ScenarioStep tmpscenarioStep = ScenarioStep.Other;
		switch(scenarioStep){
		case "1":
			tmpscenarioStep = ScenarioStep.ScenarioStep1;
			break;
		case "2":
			tmpscenarioStep = ScenarioStep.ScenarioStep2;
			break;
		case "3":
			tmpscenarioStep = ScenarioStep.ScenarioStep3;
			break;
		case "4":
			tmpscenarioStep = ScenarioStep.ScenarioStep4;
			break;
		case "5":
			tmpscenarioStep = ScenarioStep.ScenarioStep5;
			break;
		case "6":
			tmpscenarioStep = ScenarioStep.ScenarioStep6;
			break;
		case "7":
			tmpscenarioStep = ScenarioStep.ScenarioStep7;
			break;
		case "8":
			tmpscenarioStep = ScenarioStep.ScenarioStep8;
			break;
		case "9":
			tmpscenarioStep = ScenarioStep.ScenarioStep9;
			break;
		case "10":
			tmpscenarioStep = ScenarioStep.ScenarioStep10;
			break;
		case "11":
			tmpscenarioStep = ScenarioStep.ScenarioStep11;
			break;
		case "12":
			tmpscenarioStep = ScenarioStep.ScenarioStep12;
			break;
		case "13":
			tmpscenarioStep = ScenarioStep.ScenarioStep13;
			break;
		}
		return tmpscenarioStep;
	}

	/// <summary>
	/// Rebuilds the design dictionary from two parsed tables and attaches optional star thresholds
	/// to each row. Numeric cells arrive as strings and go through int.Parse, which throws on empty
	/// or non-numeric text.
	/// </summary>
	public void InitScenarioTable(Dictionary<string, object> table, Dictionary<string, object> starTable)
	{
		// Clearing first lets the method run again without Add throwing on a key that already
		// exists.
		_scenarioInfo.Clear();
		// Each table is looked up under its sheet name, and a missing sheet throws. A sheet that
		// is not a string-to-object dictionary becomes null and fails at the first Count or index.
		Dictionary<string, object> dicScenario = table["DualX_Design_Database - D_Scenario"] as Dictionary<string, object>;
		Dictionary<string, object> dicStarScore = starTable["DualX_Design_Database - D_StarScore"] as Dictionary<string, object>;

        // The row count is also the highest id, so ids must run from "1" to the count with no gap.
        // Rows "1", "2" and "4" give a count of 3, and the lookup of key "3" throws
        // KeyNotFoundException.
        for (int i = 1; i <= dicScenario.Count; i++)
        {
            string key = i.ToString();
            Dictionary<string, object> dic = dicScenario[key] as Dictionary<string, object>;
            // ScenarioInfo takes the cells by position. The fifth slot always gets an empty string
            // here. LevelDifficulty becomes true for any parsed value other than 0, so "2" and
            // "-1" both give true.
            _scenarioInfo.Add(
                 key,
				 new ScenarioInfo(
					(string)dic["Background"],
					(string)dic["LevelCondition"],
					(string)dic["ParentCondition"],
					(string)dic["ParentCondition2"],
					string.Empty,
					StringToScenarioStep((string)dic["MissionDivide"]),
					int.Parse((string)dic["ScoreType"]),
					(string)dic["Enemys"],
					int.Parse((string)dic["LevelDifficulty"]) == 0 ? false : true,
					int.Parse((string)dic["AICount"]),
					int.Parse((string)dic["MisDP"])
			));

			// Star thresholds are optional per row. A mission with no star row keeps whatever
			// ScenarioInfo holds without a SetStarScore call.
			if(dicStarScore.ContainsKey(key))
			{
				Dictionary<string, object> dictScore = dicStarScore[key] as Dictionary<string, object>;
				// The array runs from the highest rating down: index 0 holds the Star3 cell, index
				// 1 holds Star2 and index 2 holds Star1. Star1 "100", Star2 "200" and Star3 "300"
				// give {300, 200, 100}.
				int[] scores = new int[3]{
						int.Parse((string)dictScore[string.Format("{0}{1}", "Star", "3")]),
						int.Parse((string)dictScore[string.Format("{0}{1}", "Star", "2")]),
						int.Parse((string)dictScore[string.Format("{0}{1}", "Star", "1")])};
				_scenarioInfo[key].SetStarScore(scores);
			}
        }
	}

    /// <summary>
    /// Loads saved progress stored under "SceanrioData" and chooses the resume mission. The loop
    /// runs over the design ids, so InitScenarioTable must have run. With an empty design
    /// dictionary nothing is added, and both ids become "113".
    /// </summary>
    public void InitScenarioPlayerLocalAndCloudData(Dictionary<string, object> data)
    {
        _scenarioData.Clear();
		// The key must exist, or the indexer throws. A value that is present but is not a
		// dictionary is replaced by an empty one, and every mission then gets a zeroed record.
		Dictionary<string, object> json = data["SceanrioData"] as Dictionary<string, object>;
		if (json == null) json = new Dictionary<string, object>();
        // Fallback used when no saved mission in the qualifying ranges has a success. This covers
        // a new player, or one whose only wins are on ids from 112 to 127.
        string nextMissionID = "113";
        // Only ids present in the design dictionary get a record, so saved entries for ids beyond
        // its count are ignored.
        for(int i=1; i<=_scenarioInfo.Count; i++)
        {
            string id = i.ToString();
			if(json.ContainsKey(id))
			{
				Dictionary<string, object> mission = json[id] as Dictionary<string, object>;
				// In this format ScsCnt, FlCnt and RwdCplt are strings. A present entry without
				// ScsCnt, FlCnt, RwdCplt or StarScr throws KeyNotFoundException.
				int successCount = int.Parse((string)mission["ScsCnt"]);
				int scenarioScore = 0;
				// SnroScr is the one optional field and defaults to 0. When present it must be a
				// boxed long, because the unboxing cast throws for any other boxed type.
				if(mission.ContainsKey("SnroScr")) scenarioScore = (int)(long)mission["SnroScr"];
				// RwdCplt counts as complete only for the exact string "1". StarScr is passed
				// through as given, so it becomes null when it is not a dictionary.
				_scenarioData.Add(id, new ScenarioData(scenarioScore, mission["StarScr"] as Dictionary<string, object>, (string)mission["RwdCplt"] == "1" ? true : false,
				                                       successCount, int.Parse((string)mission["FlCnt"])));
				// Only won missions (a count above 0) from 1 to 111 and from 128 to 223 qualify.
				// The loop ascends, so the highest qualifying id wins.
				if(successCount > 0 && (i <= 111 || (127 < i && i <= 223)))
				{
					nextMissionID = id;
				}
			}
			else
			{
				// Missing ids get a zeroed record whose stars are boxed longs.
				// SetCurrentScenarioSuccessResult unboxes stars with a (long) cast, so a boxed int
				// here would throw there.
				long star = 0;
				_scenarioData.Add(id, new ScenarioData(0, new Dictionary<string, object>
				                                		{{"Ace", star}, {"Hero", star}, {"Trainee", star}}, false, 0, 0));
			}
        }
		// Current and next ids get the same resume mission. With successes on ids 5 and 130 and
		// none higher in range, both become "130".
		_currentScenarioID = nextMissionID;
		_nextScenarioID = nextMissionID;
    }

	/// <summary>
	/// Starts the server-data loader as a coroutine and returns at once. The progress dictionary is
	/// cleared and refilled over later frames, so readers see partial data until the loading box is
	/// hidden again.
	/// </summary>
	public void InitScenarioPlayerData(Dictionary<string, object> json)
	{
        StartCoroutine(InitData(json));
	}

    /// <summary>
    /// Loads progress from a flat dictionary with one "Snro" plus id entry per mission, each
    /// holding JSON text. It then writes the rebuilt progress back to the profile in the layout
    /// that InitScenarioPlayerLocalAndCloudData reads.
    /// </summary>
    IEnumerator InitData(Dictionary<string, object> json)
    {
        _scenarioData.Clear();
        // Only the first qualifying id in ascending order sets the resume target, and the flag
        // stops later ids from overwriting it. If no id qualifies, the next id keeps the value it
        // had before this call.
        bool isSetNextMissionID = false;
        // The loading box stays up for the whole loop and is hidden only after the save at the
        // end.
        MessageBox.instance.PlayLoadingBox(true);
        for (int i = 1; i <= _scenarioInfo.Count; i++)
        {
            string id = i.ToString();
            // Entries are found by the prefix plus the id, so mission 45 is read from "Snro45".
            if (json.ContainsKey("Snro" + id))
            {
                // The stored value is turned into text and parsed again, so it must be JSON for an
                // object. Text that parses to anything else becomes null, and the first
                // ContainsKey on it throws.
                Dictionary<string, object> snro = Brasavel.MsJson.Deserialize(json["Snro" + id].ToString()) as Dictionary<string, object>;

                bool rwdCplt = false;
                if (snro.ContainsKey("RwdCplt"))
                {
                    // Any value whose text is not "0" counts as complete, so "1" and 1 both give
                    // true. A missing key gives false.
                    rwdCplt = snro["RwdCplt"].ToString() == "0" ? false : true;
                }

                int scenarioScore = 0;
                if (snro.ContainsKey("SnroScr"))
                {
                    // Every field in this format is optional and defaults to zero or false. The
                    // other loader, by contrast, requires ScsCnt, FlCnt, RwdCplt and StarScr.
                    scenarioScore = int.Parse(snro["SnroScr"].ToString());
                }

                Dictionary<string, object> starScores;
                if (snro.ContainsKey("StarScr"))
                {
                    // A StarScr value that is not a dictionary becomes null here rather than
                    // falling back to zeros.
                    starScores = snro["StarScr"] as Dictionary<string, object>;
                }
                else
                {
                    long star = 0;
                    starScores = new Dictionary<string, object> { { "Ace", star }, { "Hero", star }, { "Trainee", star } };
                }


                int successCount = 0;

                if (snro.ContainsKey("ScsCnt"))
                {
                    // Counts here are unboxed as long, so a boxed int or a string in ScsCnt or
                    // FlCnt throws InvalidCastException.
                    successCount = (int)(long)snro["ScsCnt"];
                }


                int failCount = 0;

                if (snro.ContainsKey("FlCnt"))
                {
                    failCount = (int)(long)snro["FlCnt"];
                }

                
                // Records are added in ascending id order, one per design id, as in the other
                // loader.
                _scenarioData.Add(id, new ScenarioData(scenarioScore, starScores, rwdCplt, successCount, failCount));


                // A saved mission whose reward is not complete becomes the next mission, but only
                // the next id changes and the current id keeps its value. Qualifying ids run from
                // 1 to 110 and from 128 to 222, so 111, the ids from 112 to 127, and 223 are never
                // chosen here.
                if (!rwdCplt&&!isSetNextMissionID)
                {
                    if(i < 111 || (127 < i&&i < 223))
                    {
                        _nextScenarioID = id;
						// Ids 207 and 208 are sent to 206, the same redirect SetNextMissionID
						// applies.
						if(i == 207 || i == 208) _nextScenarioID = "206";
                        isSetNextMissionID = true;
                    }
                }
            }
            else
            {
                long star = 0;
                _scenarioData.Add(id, new ScenarioData(0, new Dictionary<string, object> 
                            {{"Ace", star}, {"Hero", star}, {"Trainee", star}}, false, 0, 0));
                // An id with no saved entry has never been reached. If no earlier id qualified, it
                // becomes both the current and the next mission: complete entries for ids 1 to 9
                // and none for 10 give current and next "10".
                if (!isSetNextMissionID)
                {
					if(i < 111 || (127 < i&&i < 223))
					{
                        _currentScenarioID = id;
						_nextScenarioID = id;
						if(i == 207 || i == 208)
						{
							_currentScenarioID = "206";
							_nextScenarioID = "206";
						}
						isSetNextMissionID = true;
					}
                }
            }
            // Yielding once per id spreads the parsing over one frame per design row, so 223 rows
            // take 223 frames.
            yield return null;
        }

        // Rebuilds the save layout. Each id maps to its star dictionary, RwdCplt as "1" or "0",
        // ScsCnt and FlCnt as strings and SnroScr as a number, all wrapped under "SceanrioData".
        Dictionary<string, object> db = new Dictionary<string, object>();
        Dictionary<string, object> data = new Dictionary<string, object>();
        var dataList = _scenarioData.GetEnumerator();
        while (dataList.MoveNext())
        {
            Dictionary<string, object> scenarioData = new Dictionary<string, object>();
            ScenarioData curData = dataList.Current.Value;
            // Dictionary is a reference type, so the saved layout holds the same star dictionary
            // object as the progress record.
            scenarioData.Add("StarScr", curData._starScores);
            scenarioData.Add("RwdCplt", curData._rewardCompletion ? "1" : "0");
            scenarioData.Add("ScsCnt", curData._successCount.ToString());
            scenarioData.Add("FlCnt", curData._failCount.ToString());
            scenarioData.Add("SnroScr", curData._score);
            data.Add(dataList.Current.Key, scenarioData);
        }
        db.Add("SceanrioData", data);
        // The serialized text replaces the profile's ScenarioDatas value in the layout the other
        // loader parses.
        Brasavel.Profile.instance.ScenarioDatas = Brasavel.MsJson.Serialize(db);

        MessageBox.instance.PlayLoadingBox(false);
    }

    /// <summary>
    /// "0" is the id that means no prerequisite, and it always counts as complete. Any other id
    /// missing from the progress dictionary throws KeyNotFoundException.
    /// </summary>
    public bool CheckMissionCompleteState(string scenarioID)
    {
        if(scenarioID == "0")
        {
            return true;
        }
        return _scenarioData[scenarioID]._rewardCompletion;
    }

	/// <summary>
	/// A mission opens only when the player level reaches its needed level and a prerequisite is
	/// complete. When the second prerequisite is "0", only the first is checked; otherwise either
	/// one is enough. A needed level of "5" with player level 4 gives false before any prerequisite
	/// is read, and level 5 with prerequisites "12" and "0" returns whether 12 is complete.
	/// </summary>
	public bool CheckScenarioOpenState(string scenarioID)
	{
        // The needed level is stored as text and parsed on every call, so an empty or non-numeric
        // value throws.
        if (int.Parse(_scenarioInfo[scenarioID].needLevel) <= PlayerLevelExpData.instance.level)
        {
            if (_scenarioInfo[scenarioID].needClearScenario2 == "0")
            {
                return CheckMissionCompleteState(_scenarioInfo[scenarioID].needClearScenario1);
            }
            return CheckMissionCompleteState(_scenarioInfo[scenarioID].needClearScenario1) ||
                       CheckMissionCompleteState(_scenarioInfo[scenarioID].needClearScenario2);
        }
        return false;
        
	}

    /// <summary>
    /// The level's enum name is used as the star key, so a level whose name is not a key throws.
    /// The value is turned into text and parsed, which accepts both the boxed longs and numeric
    /// strings a star value can hold.
    /// </summary>
    public int GetStarScore(string scenarioID, MissionLevel missionLevel)
    {
        return int.Parse(_scenarioData[scenarioID]._starScores[missionLevel.ToString()].ToString());
    }

    /// <summary>
    /// Returns the stored dictionary itself, so a caller's changes change the progress record.
    /// </summary>
    public Dictionary<string, object> GetStarScores(string scenarioID)
    {
        return _scenarioData[scenarioID]._starScores;
    }

    /// <summary>
    /// Starts a campaign or tutorial mission. The play flag and background are set at once. The
    /// current id, item use and scene creation wait until the map bundle for that background loads;
    /// on a failed load none of them happen and the play flag stays set.
    /// </summary>
    public void PlayMission(string missionID)
    {
        _isPlay = true;
        // The row's background name is converted to BackgroundKind by Calculator.EnumPars, and the
        // check below handles rows that come back as None.
        _backgroundKind = Calculator.EnumPars<BackgroundKind>(_scenarioInfo[missionID].backgroundName);
        if(_backgroundKind == BackgroundKind.None)
        {
            // Random.Range with int arguments excludes the upper bound, so a row with no
            // background gets a value from 1 to 12.
            _backgroundKind = (BackgroundKind)Random.Range(1, 13);
        }
		// The coroutine gets a callback and the chosen background, and the callback continues only
		// when the load result is true.
		StartCoroutine(LoadBundle.Instance.LoadAssetBundleMapInitCheck((result)=>
            {
                if(result)
                {
                    // The current id changes only here, after a good load, so result code still
                    // sees the previous id while the bundle loads.
                    _currentScenarioID = missionID;

                    ItemManager itemManager = ItemManager.instance;
                    // The selected items are handed to the player's play info before
                    // ConsumePlayReadyItems runs, in that order.
                    PlayFighterManager.instance.playerPlayInfo.SetSelectItem(itemManager.selectItems);
                    itemManager.ConsumePlayReadyItems();

                    // The previous scene object is destroyed before the new one is made. Unity
                    // removes it at the end of the frame.
                    if(_currentScenario != null)
                    {
                        Destroy(_currentScenario.gameObject);
                    }
                    StartMission(missionID);
                }
            } ,_backgroundKind));
    }

    public void EndMission()
    {

    }

    /// <summary>
    /// Maps an id to its scene class. Ids 1 to 111 and 128 to 223 are missions, 113 to 124 are
    /// tutorials, and 127 is the PVP scene. Each case names the GameObject after the class and
    /// calls Init with the id and kind. An id with no case, such as 112, 125 or 126, creates
    /// nothing and leaves _currentScenario as it was.
    /// </summary>
    private void StartMission(string missionID)
    {                                                   
		switch(missionID){
		case "1":
			_currentScenario = new GameObject("Scenario1").AddComponent<Scenario1>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "2":
			_currentScenario = new GameObject("Scenario2").AddComponent<Scenario2>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "3":
			_currentScenario = new GameObject("Scenario3").AddComponent<Scenario3>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "4":
			_currentScenario = new GameObject("Scenario4").AddComponent<Scenario4>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "5":
			_currentScenario = new GameObject("Scenario5").AddComponent<Scenario5>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "6":
			_currentScenario = new GameObject("Scenario6").AddComponent<Scenario6>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "7":
			_currentScenario = new GameObject("Scenario7").AddComponent<Scenario7>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "8":
			_currentScenario = new GameObject("Scenario8").AddComponent<Scenario8>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "9":
			_currentScenario = new GameObject("Scenario9").AddComponent<Scenario9>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "10":
			_currentScenario = new GameObject("Scenario10").AddComponent<Scenario10>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


		case "11":
			_currentScenario = new GameObject("Scenario11").AddComponent<Scenario11>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "12":
			_currentScenario = new GameObject("Scenario12").AddComponent<Scenario12>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "13":
			_currentScenario = new GameObject("Scenario13").AddComponent<Scenario13>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "14":
			_currentScenario = new GameObject("Scenario14").AddComponent<Scenario14>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "15":
			_currentScenario = new GameObject("Scenario15").AddComponent<Scenario15>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "16":
			_currentScenario = new GameObject("Scenario16").AddComponent<Scenario16>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "17":
			_currentScenario = new GameObject("Scenario17").AddComponent<Scenario17>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "18":
			_currentScenario = new GameObject("Scenario18").AddComponent<Scenario18>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "19":
			_currentScenario = new GameObject("Scenario19").AddComponent<Scenario19>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "20":
			_currentScenario = new GameObject("Scenario20").AddComponent<Scenario20>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;



		case "21":
			_currentScenario = new GameObject("Scenario21").AddComponent<Scenario21>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "22":
			_currentScenario = new GameObject("Scenario22").AddComponent<Scenario22>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "23":
			_currentScenario = new GameObject("Scenario23").AddComponent<Scenario23>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "24":
			_currentScenario = new GameObject("Scenario24").AddComponent<Scenario24>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "25":
			_currentScenario = new GameObject("Scenario25").AddComponent<Scenario25>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "26":
			_currentScenario = new GameObject("Scenario26").AddComponent<Scenario26>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "27":
			_currentScenario = new GameObject("Scenario27").AddComponent<Scenario27>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "28":
			_currentScenario = new GameObject("Scenario28").AddComponent<Scenario28>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "29":
			_currentScenario = new GameObject("Scenario29").AddComponent<Scenario29>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "30":
			_currentScenario = new GameObject("Scenario30").AddComponent<Scenario30>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
		case "31":
			_currentScenario = new GameObject("Scenario31").AddComponent<Scenario31>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "32":
			_currentScenario = new GameObject("Scenario32").AddComponent<Scenario32>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "33":
			_currentScenario = new GameObject("Scenario33").AddComponent<Scenario33>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "34":
			_currentScenario = new GameObject("Scenario34").AddComponent<Scenario34>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "35":
			_currentScenario = new GameObject("Scenario35").AddComponent<Scenario35>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "36":
			_currentScenario = new GameObject("Scenario36").AddComponent<Scenario36>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "37":
			_currentScenario = new GameObject("Scenario37").AddComponent<Scenario37>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "38":
			_currentScenario = new GameObject("Scenario38").AddComponent<Scenario38>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "39":
			_currentScenario = new GameObject("Scenario39").AddComponent<Scenario39>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "40":
			_currentScenario = new GameObject("Scenario40").AddComponent<Scenario40>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;

			
			
		case "41":
			_currentScenario = new GameObject("Scenario41").AddComponent<Scenario41>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "42":
			_currentScenario = new GameObject("Scenario42").AddComponent<Scenario42>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "43":
			_currentScenario = new GameObject("Scenario43").AddComponent<Scenario43>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "44":
			_currentScenario = new GameObject("Scenario44").AddComponent<Scenario44>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "45":
			_currentScenario = new GameObject("Scenario45").AddComponent<Scenario45>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "46":
			_currentScenario = new GameObject("Scenario46").AddComponent<Scenario46>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "47":
			_currentScenario = new GameObject("Scenario47").AddComponent<Scenario47>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "48":
			_currentScenario = new GameObject("Scenario48").AddComponent<Scenario48>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "49":
			_currentScenario = new GameObject("Scenario49").AddComponent<Scenario49>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "50":
			_currentScenario = new GameObject("Scenario50").AddComponent<Scenario50>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
			
		case "51":
			_currentScenario = new GameObject("Scenario51").AddComponent<Scenario51>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "52":
			_currentScenario = new GameObject("Scenario52").AddComponent<Scenario52>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "53":
			_currentScenario = new GameObject("Scenario53").AddComponent<Scenario53>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "54":
			_currentScenario = new GameObject("Scenario54").AddComponent<Scenario54>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "55":
			_currentScenario = new GameObject("Scenario55").AddComponent<Scenario55>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "56":
			_currentScenario = new GameObject("Scenario56").AddComponent<Scenario56>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "57":
			_currentScenario = new GameObject("Scenario57").AddComponent<Scenario57>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "58":
			_currentScenario = new GameObject("Scenario58").AddComponent<Scenario58>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "59":
			_currentScenario = new GameObject("Scenario59").AddComponent<Scenario59>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "60":
			_currentScenario = new GameObject("Scenario60").AddComponent<Scenario60>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
			
		case "61":
			_currentScenario = new GameObject("Scenario61").AddComponent<Scenario61>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "62":
			_currentScenario = new GameObject("Scenario62").AddComponent<Scenario62>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "63":
			_currentScenario = new GameObject("Scenario63").AddComponent<Scenario63>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "64":
			_currentScenario = new GameObject("Scenario64").AddComponent<Scenario64>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "65":
			_currentScenario = new GameObject("Scenario65").AddComponent<Scenario65>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "66":
			_currentScenario = new GameObject("Scenario66").AddComponent<Scenario66>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "67":
			_currentScenario = new GameObject("Scenario67").AddComponent<Scenario67>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "68":
			_currentScenario = new GameObject("Scenario68").AddComponent<Scenario68>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "69":
			_currentScenario = new GameObject("Scenario69").AddComponent<Scenario69>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "70":
			_currentScenario = new GameObject("Scenario70").AddComponent<Scenario70>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;



			
		case "71":
			_currentScenario = new GameObject("Scenario71").AddComponent<Scenario71>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "72":
			_currentScenario = new GameObject("Scenario72").AddComponent<Scenario72>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "73":
			_currentScenario = new GameObject("Scenario73").AddComponent<Scenario73>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "74":
			_currentScenario = new GameObject("Scenario74").AddComponent<Scenario74>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "75":
			_currentScenario = new GameObject("Scenario75").AddComponent<Scenario75>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "76":
			_currentScenario = new GameObject("Scenario76").AddComponent<Scenario76>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "77":
			_currentScenario = new GameObject("Scenario77").AddComponent<Scenario77>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "78":
			_currentScenario = new GameObject("Scenario78").AddComponent<Scenario78>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "79":
			_currentScenario = new GameObject("Scenario79").AddComponent<Scenario79>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "80":
			_currentScenario = new GameObject("Scenario80").AddComponent<Scenario80>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
		case "81":
			_currentScenario = new GameObject("Scenario81").AddComponent<Scenario81>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "82":
			_currentScenario = new GameObject("Scenario82").AddComponent<Scenario82>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "83":
			_currentScenario = new GameObject("Scenario83").AddComponent<Scenario83>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "84":
			_currentScenario = new GameObject("Scenario84").AddComponent<Scenario84>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "85":
			_currentScenario = new GameObject("Scenario85").AddComponent<Scenario85>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "86":
			_currentScenario = new GameObject("Scenario86").AddComponent<Scenario86>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "87":
			_currentScenario = new GameObject("Scenario87").AddComponent<Scenario87>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "88":
			_currentScenario = new GameObject("Scenario88").AddComponent<Scenario88>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "89":
			_currentScenario = new GameObject("Scenario89").AddComponent<Scenario89>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "90":
			_currentScenario = new GameObject("Scenario90").AddComponent<Scenario90>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
		case "91":
			_currentScenario = new GameObject("Scenario91").AddComponent<Scenario91>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "92":
			_currentScenario = new GameObject("Scenario92").AddComponent<Scenario92>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "93":
			_currentScenario = new GameObject("Scenario93").AddComponent<Scenario93>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "94":
			_currentScenario = new GameObject("Scenario94").AddComponent<Scenario94>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "95":
			_currentScenario = new GameObject("Scenario95").AddComponent<Scenario95>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "96":
			_currentScenario = new GameObject("Scenario96").AddComponent<Scenario96>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "97":
			_currentScenario = new GameObject("Scenario97").AddComponent<Scenario97>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "98":
			_currentScenario = new GameObject("Scenario98").AddComponent<Scenario98>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "99":
			_currentScenario = new GameObject("Scenario99").AddComponent<Scenario99>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "100":
			_currentScenario = new GameObject("Scenario100").AddComponent<Scenario100>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		


		case "101":
			_currentScenario = new GameObject("Scenario101").AddComponent<Scenario101>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "102":
			_currentScenario = new GameObject("Scenario102").AddComponent<Scenario102>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "103":
			_currentScenario = new GameObject("Scenario103").AddComponent<Scenario103>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "104":
			_currentScenario = new GameObject("Scenario104").AddComponent<Scenario104>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "105":
			_currentScenario = new GameObject("Scenario105").AddComponent<Scenario105>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "106":
			_currentScenario = new GameObject("Scenario106").AddComponent<Scenario106>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "107":
			_currentScenario = new GameObject("Scenario107").AddComponent<Scenario107>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "108":
			_currentScenario = new GameObject("Scenario108").AddComponent<Scenario108>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "109":
			_currentScenario = new GameObject("Scenario109").AddComponent<Scenario109>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "110":
			_currentScenario = new GameObject("Scenario110").AddComponent<Scenario110>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


		case "111":
			_currentScenario = new GameObject("Scenario111").AddComponent<Scenario111>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		// From 113 to 124 the scenes start as Tutorial. For that kind, CheckAchievementUpdate
		// tests the tutorial achievement instead of the step achievements.
		case "113":
			_currentScenario = new GameObject("Scenario113").AddComponent<Scenario113>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "114":
			_currentScenario = new GameObject("Scenario114").AddComponent<Scenario114>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "115":
			_currentScenario = new GameObject("Scenario115").AddComponent<Scenario115>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "116":
			_currentScenario = new GameObject("Scenario116").AddComponent<Scenario116>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "117":
			_currentScenario = new GameObject("Scenario117").AddComponent<Scenario117>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "118":
			_currentScenario = new GameObject("Scenario118").AddComponent<Scenario118>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "119":
			_currentScenario = new GameObject("Scenario119").AddComponent<Scenario119>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "120":
			_currentScenario = new GameObject("Scenario120").AddComponent<Scenario120>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;

		
		case "121":
			_currentScenario = new GameObject("Scenario121").AddComponent<Scenario121>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "122":
			_currentScenario = new GameObject("Scenario122").AddComponent<Scenario122>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "123":
			_currentScenario = new GameObject("Scenario123").AddComponent<Scenario123>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		case "124":
			_currentScenario = new GameObject("Scenario124").AddComponent<Scenario124>();
			_currentScenario.Init(missionID, ScenarioKind.Tutorial);
			break;
		// Id 127 uses the single PVP class and kind. SetCurrentScenarioSuccessResult sends its
		// score to PVPManager and returns before any progress update.
		case "127":
			_currentScenario = new GameObject("ScenarioPVP").AddComponent<ScenarioPVP>();
			_currentScenario.Init(missionID, ScenarioKind.PVP);
			break;
		
		// From 128 on, scenes are missions again, matching the 128 to 223 range the resume and
		// next-id logic uses.
		case "128":
			_currentScenario = new GameObject("Scenario128").AddComponent<Scenario128>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "129":
			_currentScenario = new GameObject("Scenario129").AddComponent<Scenario129>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;




			
		case "130":
			_currentScenario = new GameObject("Scenario130").AddComponent<Scenario130>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "131":
			_currentScenario = new GameObject("Scenario131").AddComponent<Scenario131>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "132":
			_currentScenario = new GameObject("Scenario132").AddComponent<Scenario132>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "133":
			_currentScenario = new GameObject("Scenario133").AddComponent<Scenario133>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "134":
			_currentScenario = new GameObject("Scenario134").AddComponent<Scenario134>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "135":
			_currentScenario = new GameObject("Scenario135").AddComponent<Scenario135>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "136":
			_currentScenario = new GameObject("Scenario136").AddComponent<Scenario136>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "137":
			_currentScenario = new GameObject("Scenario137").AddComponent<Scenario137>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "138":
			_currentScenario = new GameObject("Scenario138").AddComponent<Scenario138>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "139":
			_currentScenario = new GameObject("Scenario139").AddComponent<Scenario139>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
		case "140":
			_currentScenario = new GameObject("Scenario140").AddComponent<Scenario140>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "141":
			_currentScenario = new GameObject("Scenario141").AddComponent<Scenario141>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "142":
			_currentScenario = new GameObject("Scenario142").AddComponent<Scenario142>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "143":
			_currentScenario = new GameObject("Scenario143").AddComponent<Scenario143>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "144":
			_currentScenario = new GameObject("Scenario144").AddComponent<Scenario144>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "145":
			_currentScenario = new GameObject("Scenario145").AddComponent<Scenario145>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "146":
			_currentScenario = new GameObject("Scenario146").AddComponent<Scenario146>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "147":
			_currentScenario = new GameObject("Scenario147").AddComponent<Scenario147>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "148":
			_currentScenario = new GameObject("Scenario148").AddComponent<Scenario148>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "149":
			_currentScenario = new GameObject("Scenario149").AddComponent<Scenario149>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
			
		case "150":
			_currentScenario = new GameObject("Scenario150").AddComponent<Scenario150>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "151":
			_currentScenario = new GameObject("Scenario151").AddComponent<Scenario151>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "152":
			_currentScenario = new GameObject("Scenario152").AddComponent<Scenario152>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "153":
			_currentScenario = new GameObject("Scenario153").AddComponent<Scenario153>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "154":
			_currentScenario = new GameObject("Scenario154").AddComponent<Scenario154>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "155":
			_currentScenario = new GameObject("Scenario155").AddComponent<Scenario155>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "156":
			_currentScenario = new GameObject("Scenario156").AddComponent<Scenario156>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "157":
			_currentScenario = new GameObject("Scenario157").AddComponent<Scenario157>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "158":
			_currentScenario = new GameObject("Scenario158").AddComponent<Scenario158>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "159":
			_currentScenario = new GameObject("Scenario159").AddComponent<Scenario159>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
		case "160":
			_currentScenario = new GameObject("Scenario160").AddComponent<Scenario160>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "161":
			_currentScenario = new GameObject("Scenario161").AddComponent<Scenario161>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "162":
			_currentScenario = new GameObject("Scenario162").AddComponent<Scenario162>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "163":
			_currentScenario = new GameObject("Scenario163").AddComponent<Scenario163>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "164":
			_currentScenario = new GameObject("Scenario164").AddComponent<Scenario164>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "165":
			_currentScenario = new GameObject("Scenario165").AddComponent<Scenario165>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "166":
			_currentScenario = new GameObject("Scenario166").AddComponent<Scenario166>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "167":
			_currentScenario = new GameObject("Scenario167").AddComponent<Scenario167>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "168":
			_currentScenario = new GameObject("Scenario168").AddComponent<Scenario168>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "169":
			_currentScenario = new GameObject("Scenario169").AddComponent<Scenario169>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


		case "170":
			_currentScenario = new GameObject("Scenario170").AddComponent<Scenario170>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "171":
			_currentScenario = new GameObject("Scenario171").AddComponent<Scenario171>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "172":
			_currentScenario = new GameObject("Scenario172").AddComponent<Scenario172>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "173":
			_currentScenario = new GameObject("Scenario173").AddComponent<Scenario173>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "174":
			_currentScenario = new GameObject("Scenario174").AddComponent<Scenario174>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "175":
			_currentScenario = new GameObject("Scenario175").AddComponent<Scenario175>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "176":
			_currentScenario = new GameObject("Scenario176").AddComponent<Scenario176>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "177":
			_currentScenario = new GameObject("Scenario177").AddComponent<Scenario177>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "178":
			_currentScenario = new GameObject("Scenario178").AddComponent<Scenario178>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "179":
			_currentScenario = new GameObject("Scenario179").AddComponent<Scenario179>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;

			
		case "180":
			_currentScenario = new GameObject("Scenario180").AddComponent<Scenario180>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "181":
			_currentScenario = new GameObject("Scenario181").AddComponent<Scenario181>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "182":
			_currentScenario = new GameObject("Scenario182").AddComponent<Scenario182>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "183":
			_currentScenario = new GameObject("Scenario183").AddComponent<Scenario183>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "184":
			_currentScenario = new GameObject("Scenario184").AddComponent<Scenario184>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "185":
			_currentScenario = new GameObject("Scenario185").AddComponent<Scenario185>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "186":
			_currentScenario = new GameObject("Scenario186").AddComponent<Scenario186>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "187":
			_currentScenario = new GameObject("Scenario187").AddComponent<Scenario187>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "188":
			_currentScenario = new GameObject("Scenario188").AddComponent<Scenario188>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "189":
			_currentScenario = new GameObject("Scenario189").AddComponent<Scenario189>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
		case "190":
			_currentScenario = new GameObject("Scenario190").AddComponent<Scenario190>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "191":
			_currentScenario = new GameObject("Scenario191").AddComponent<Scenario191>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "192":
			_currentScenario = new GameObject("Scenario192").AddComponent<Scenario192>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "193":
			_currentScenario = new GameObject("Scenario193").AddComponent<Scenario193>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "194":
			_currentScenario = new GameObject("Scenario194").AddComponent<Scenario194>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "195":
			_currentScenario = new GameObject("Scenario195").AddComponent<Scenario195>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "196":
			_currentScenario = new GameObject("Scenario196").AddComponent<Scenario196>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "197":
			_currentScenario = new GameObject("Scenario197").AddComponent<Scenario197>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "198":
			_currentScenario = new GameObject("Scenario198").AddComponent<Scenario198>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "199":
			_currentScenario = new GameObject("Scenario199").AddComponent<Scenario199>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;

			
		case "200":
			_currentScenario = new GameObject("Scenario200").AddComponent<Scenario200>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "201":
			_currentScenario = new GameObject("Scenario201").AddComponent<Scenario201>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "202":
			_currentScenario = new GameObject("Scenario202").AddComponent<Scenario202>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "203":
			_currentScenario = new GameObject("Scenario203").AddComponent<Scenario203>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "204":
			_currentScenario = new GameObject("Scenario204").AddComponent<Scenario204>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "205":
			_currentScenario = new GameObject("Scenario205").AddComponent<Scenario205>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
        // Ids 207 and 208 still have cases and can be started directly, although the resume and
        // next-id logic sends them to 206.
        case "206":
            _currentScenario = new GameObject("Scenario206").AddComponent<Scenario206>();
            _currentScenario.Init(missionID, ScenarioKind.Mission);
            break;
        case "207":
            _currentScenario = new GameObject("Scenario207").AddComponent<Scenario207>();
            _currentScenario.Init(missionID, ScenarioKind.Mission);
            break;
		case "208":
			_currentScenario = new GameObject("Scenario208").AddComponent<Scenario208>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "209":
			_currentScenario = new GameObject("Scenario209").AddComponent<Scenario209>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


        	
			
		case "210":
			_currentScenario = new GameObject("Scenario210").AddComponent<Scenario210>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "211":
			_currentScenario = new GameObject("Scenario211").AddComponent<Scenario211>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "212":
			_currentScenario = new GameObject("Scenario212").AddComponent<Scenario212>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "213":
			_currentScenario = new GameObject("Scenario213").AddComponent<Scenario213>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "214":
			_currentScenario = new GameObject("Scenario214").AddComponent<Scenario214>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "215":
			_currentScenario = new GameObject("Scenario215").AddComponent<Scenario215>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "216":
			_currentScenario = new GameObject("Scenario216").AddComponent<Scenario216>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "217":
			_currentScenario = new GameObject("Scenario217").AddComponent<Scenario217>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "218":
			_currentScenario = new GameObject("Scenario218").AddComponent<Scenario218>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "219":
			_currentScenario = new GameObject("Scenario219").AddComponent<Scenario219>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;


			
		case "220":
			_currentScenario = new GameObject("Scenario220").AddComponent<Scenario220>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "221":
			_currentScenario = new GameObject("Scenario221").AddComponent<Scenario221>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		case "222":
			_currentScenario = new GameObject("Scenario222").AddComponent<Scenario222>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		// 223 is the highest id handled here, and the upper end of the ranges used when choosing
		// the next mission.
		case "223":
			_currentScenario = new GameObject("Scenario223").AddComponent<Scenario223>();
			_currentScenario.Init(missionID, ScenarioKind.Mission);
			break;
		}
    }

    /// <summary>
    /// Starts an event scene for a mission id. Unlike PlayMission, it sets the current id at once,
    /// loads no map bundle, and leaves the background and items alone. Its ids are the ones for
    /// which CheckPlayEventScenario can return true. Any other id destroys the old scene and
    /// creates none.
    /// </summary>
    public void PlayEvent(string missionID)
    {
        _isPlay = true;
        _currentScenarioID = missionID;
        if (_currentScenario != null)
        {
            Destroy(_currentScenario.gameObject);
        }
		switch(missionID){
		case "17":
			_currentScenario = new GameObject("EventScenario17").AddComponent<EventScenario17>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "23":
			_currentScenario = new GameObject("EventScenario23").AddComponent<EventScenario23>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "37":
			_currentScenario = new GameObject("EventScenario37").AddComponent<EventScenario37>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "39":
			_currentScenario = new GameObject("EventScenario39").AddComponent<EventScenario39>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "40":
			_currentScenario = new GameObject("EventScenario40").AddComponent<EventScenario40>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "44":
			_currentScenario = new GameObject("EventScenario44").AddComponent<EventScenario44>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "54":
			_currentScenario = new GameObject("EventScenario54").AddComponent<EventScenario54>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "58":
			_currentScenario = new GameObject("EventScenario58").AddComponent<EventScenario58>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "67":
			_currentScenario = new GameObject("EventScenario67").AddComponent<EventScenario67>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "73":
			_currentScenario = new GameObject("EventScenario73").AddComponent<EventScenario73>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "79":
			_currentScenario = new GameObject("EventScenario79").AddComponent<EventScenario79>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "86":
			_currentScenario = new GameObject("EventScenario86").AddComponent<EventScenario86>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "99":
			_currentScenario = new GameObject("EventScenario99").AddComponent<EventScenario99>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "101":
			_currentScenario = new GameObject("EventScenario101").AddComponent<EventScenario101>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "107":
			_currentScenario = new GameObject("EventScenario107").AddComponent<EventScenario107>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "161":
			_currentScenario = new GameObject("EventScenario161").AddComponent<EventScenario161>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "176":
			_currentScenario = new GameObject("EventScenario176").AddComponent<EventScenario176>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "190":
			_currentScenario = new GameObject("EventScenario190").AddComponent<EventScenario190>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		case "223":
			_currentScenario = new GameObject("EventScenario223").AddComponent<EventScenario223>();
			_currentScenario.Init(missionID, ScenarioKind.Event);
			break;
		}
            
    }
    
    /// <summary>
    /// Decides whether a mission result leads to that mission's event. It needs the id's reward to
    /// be complete and the running scene to report success. For 17, 23, 37, 39, 40, 44, 86 and 99
    /// it also needs the current record's success count to be at most 1. Called after
    /// SetCurrentScenarioSuccessResult has counted the win, those events play only on the first
    /// win.
    /// </summary>
    public bool CheckPlayEventScenario(string currentMissionID)
    {
        switch (currentMissionID)
        {
            // "3" is listed but always breaks, so it returns false like any unlisted id.
            case "3":
                break;
            case "17":
                // The success count is read from the current id's record, not from the argument,
                // so both must name the same mission.
                if (CheckMissionCompleteState("17") && currentScenarioData._successCount <= 1
                   && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "23":
                if (CheckMissionCompleteState("23") && currentScenarioData._successCount <= 1
                    && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "37":
                if (CheckMissionCompleteState("37") && currentScenarioData._successCount <= 1
                    && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "39":
                if (CheckMissionCompleteState("39") && currentScenarioData._successCount <= 1
                    && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "40":
                if (CheckMissionCompleteState("40") && currentScenarioData._successCount <= 1
                    && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "44":
                if (CheckMissionCompleteState("44") && currentScenarioData._successCount <= 1
                    && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "54":
                // For 54 and the other ids without a count test, the event follows every
                // successful run of a completed mission.
                if (CheckMissionCompleteState("54") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "58":
                if (CheckMissionCompleteState("58") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "67":
                if (CheckMissionCompleteState("67") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "73":
                if (CheckMissionCompleteState("73") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "79":
                if (CheckMissionCompleteState("79") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "86":
                if (CheckMissionCompleteState("86") && currentScenarioData._successCount <= 1
                    && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "99":
                if (CheckMissionCompleteState("99") && currentScenarioData._successCount <= 1
                    && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "101":
                if (CheckMissionCompleteState("101") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "107":
                if (CheckMissionCompleteState("107") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "161":
                if (CheckMissionCompleteState("161") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "176":
                if (CheckMissionCompleteState("176") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "190":
                if (CheckMissionCompleteState("190") && currentMission.successResult)
                {
                    return true;
                }
                break;
            case "223":
                if (CheckMissionCompleteState("223") && currentMission.successResult)
                {
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// Records the outcome of the running scene for the current id. On success it tracks the event,
    /// keeps the best star value for the level, counts the win, marks the first completion, and
    /// raises the best score. On failure it only counts the failure. Either way the record is then
    /// saved to the profile.
    /// </summary>
    public void SetCurrentScenarioSuccessResult(bool isSuccess, int score, long starScore, MissionLevel missionLevel)
    {
        _isPlay = false;
        // The play flag is cleared before the PVP early return, so it is false after any result.
        // PVP results update the ranking only and save nothing here.
        if (_currentScenario.scenarioKind == ScenarioKind.PVP)
        {
            PVPManager.instance.PVPRankingScoreUpdate(score);
            return;
        }
        if (isSuccess)
        {
            // The tracked value is the success count before this win is added.
            TapjoyUnity.Tapjoy.TrackEvent("Scenario", _currentScenarioID, _scenarioData[_currentScenarioID]._successCount);
			TapjoyUnity.Tapjoy.SetUserID(Brasavel.Profile.instance.localID);
            // The numeric mission id is sent as the user level, so id "45" gives level 45 and a
            // non-numeric id throws.
            TapjoyUnity.Tapjoy.SetUserLevel(int.Parse(_currentScenarioID));
            // Stars are kept as the maximum per level: a stored 2 and a new 3 store 3, and a new 1
            // keeps 2. The stored value must be a boxed long for the cast to succeed.
            if ((long)_scenarioData[_currentScenarioID]._starScores[missionLevel.ToString()] < starScore)
            {
                _scenarioData[_currentScenarioID]._starScores[missionLevel.ToString()] = starScore;
            }
            _scenarioData[_currentScenarioID]._successCount++;
            // The score is capped before the comparison, so a run scoring 2,100,000,000 is stored
            // as 2,000,000,000.
            if(score > 2000000000) score = 2000000000;
            // Completion is set only once, so the achievement check runs only on a mission's first
            // clear.
            if (!_scenarioData[_currentScenarioID]._rewardCompletion)
            {
                _scenarioData[_currentScenarioID]._rewardCompletion = isSuccess;
                CheckAchievementUpdate(_currentScenarioID);
            }
            // The leaderboard is updated only when the best score rises, so a repeat win with a
            // lower score reports nothing.
            if (_scenarioData[_currentScenarioID]._score < score)
            {
                _scenarioData[_currentScenarioID]._score = score;
                // The total counts only completed missions. The completion flag is set above, so a
                // first clear's score is in the reported total.
                UpdateScenarioScore();
            }
        }
        else
        {
            // A failure only adds to the fail count; stars, best score and completion stay as they
            // were.
            _scenarioData[_currentScenarioID]._failCount++;
        }
        // Saves the stored best score and stars, together with the updated counts. Failed runs
        // are saved too.
        Brasavel.Profile.instance.SetScenarioData(_currentScenarioID, 
                                               missionLevel, 
                                               _scenarioData[_currentScenarioID]._score, 
                                               (long)_scenarioData[_currentScenarioID]._starScores[missionLevel.ToString()],
                                               _scenarioData[_currentScenarioID]._rewardCompletion, 
                                               _scenarioData[_currentScenarioID]._successCount,
                                               _scenarioData[_currentScenarioID]._failCount);
    }

    

    /// <summary>
    /// Sums the best scores of completed missions over every design id into a long, so many scores
    /// near the cap cannot overflow. The total is then capped so the int cast stays exact: three
    /// completed missions at 1,500,000,000 sum to 4,500,000,000, which is reported as
    /// 2,000,000,000.
    /// </summary>
    private void UpdateScenarioScore()
    {
        long totalScore = 0;
        for(int i=1; i<=_scenarioInfo.Count; i++)
        {
            string key = i.ToString();
            // Every design id needs a progress record, which both loaders create; without one the
            // lookup throws.
            if (_scenarioData[key]._rewardCompletion)
            {
                totalScore += _scenarioData[key]._score;
            }
        }
        if(totalScore > 2000000000) totalScore = 2000000000;
        // The capped total goes to GamecenterMgr as an int under a fixed leaderboard id string.
        GamecenterMgr.Instance.ReportScore("LEADERBOARD_ID_PLACEHOLDER", (int)totalScore);
    }

    /// <summary>
    /// Checks achievements after a first clear. Tutorial scenes report the tutorial achievement
    /// when 117, 122, 123 and 124 are all complete, whichever tutorial was just cleared, and then
    /// stop. Mission scenes check whether every mission in the current step is complete.
    /// </summary>
    private void CheckAchievementUpdate(string scenarioID)
    {
        if (_currentScenario.scenarioKind == ScenarioKind.Tutorial)
        {
            if (_scenarioData["117"]._rewardCompletion && _scenarioData["122"]._rewardCompletion
                && _scenarioData["123"]._rewardCompletion && _scenarioData["124"]._rewardCompletion)
            {
                GamecenterMgr.Instance.ReportAchievement("ACHIEVEMENT_ID_TUTORIAL_COMPLETE_PLACEHOLDER", 100);
            }
            return;
        }
        
        // Steps whose enum value is greater than ScenarioStep4 have no achievement and return
        // here.
        if (_currentScenarioStep > ScenarioStep.ScenarioStep4) return;
        bool checkScenario = false;
        int total = 0;
        int clear = 0;
        // The scan walks the design dictionary in enumeration order. It counts only the first
        // unbroken run of rows in the current step and stops at the first different row after that
        // run. For a step covering rows 5 to 9, all complete, total and clear are both 5.
        var dataList = _scenarioInfo.GetEnumerator();
        while (dataList.MoveNext())
        {
            if (_scenarioInfo[dataList.Current.Key].scenarioStep == _currentScenarioStep)
            {
                checkScenario = true;
                total++;
                if (_scenarioData[dataList.Current.Key]._rewardCompletion)
                {
                    clear++;
                }
            }
            else if (checkScenario)
            {
                break;
            }
        }
        // When no row matches, both counts are 0 and equal, so the step's achievement is still
        // reported.
        if (total == clear)
        {
            // Each step from 1 to 4 reports its own achievement at 100 percent, and the switch has
            // no case for any other step.
            switch (_currentScenarioStep)
            {
                case ScenarioStep.ScenarioStep1:
                    GamecenterMgr.Instance.ReportAchievement("ACHIEVEMENT_ID_DIARY_1_PLACEHOLDER", 100);
                    break;
                case ScenarioStep.ScenarioStep2:
                    GamecenterMgr.Instance.ReportAchievement("ACHIEVEMENT_ID_DIARY_2_PLACEHOLDER", 100);
                    break;
                case ScenarioStep.ScenarioStep3:
                    GamecenterMgr.Instance.ReportAchievement("ACHIEVEMENT_ID_DIARY_3_PLACEHOLDER", 100);
                    break;
                case ScenarioStep.ScenarioStep4:
                    GamecenterMgr.Instance.ReportAchievement("ACHIEVEMENT_ID_DIARY_COMPLETE_PLACEHOLDER", 100);
                    break;
            }
        }
    }

    /// <summary>
    /// Derives the next id from the given one. Ids below 111 and from 128 to 222 advance by one,
    /// 113 goes to 1, and 111 goes to 128. Any other id, such as 112, 114 to 127 or 223, leaves the
    /// next id as it was. Text that is not a number throws in int.Parse.
    /// </summary>
    public void SetNextMissionID(string currentMissionID)
    {
        int tmpIndex = int.Parse(currentMissionID);
		if(tmpIndex < 111 || (127 < tmpIndex&&tmpIndex < 223))
		{
			tmpIndex++;
			_nextScenarioID = tmpIndex.ToString();
		}
        else if (tmpIndex == 113)
        {
            tmpIndex = 1;
            _nextScenarioID = tmpIndex.ToString();
        }
		else if(tmpIndex == 111)
		{
			tmpIndex = 128;
			_nextScenarioID = tmpIndex.ToString();
		}

		// Applied to the computed id, so 206 and 207 both yield 206, while 208 yields 209.
		if(tmpIndex == 207 || tmpIndex == 208)
		{
			tmpIndex = 206;
			_nextScenarioID = tmpIndex.ToString();
		}
    }

    /// <summary>
    /// Setting it directly changes which records currentScenarioInfo, currentScenarioData and
    /// SetCurrentScenarioSuccessResult use.
    /// </summary>
    public string currentMissionID
    {
        get { return _currentScenarioID; }
        set { _currentScenarioID = value; }
    }

    /// <summary>
    /// Written by both loaders and by SetNextMissionID. A value assigned through this setter does
    /// not get the 206 redirect.
    /// </summary>
    public string nextMissionID
    {
        get { return _nextScenarioID; }
        set { _nextScenarioID = value; }
    }

    /// <summary>
    /// Returns the component reference. Once its GameObject is destroyed, Unity compares it equal
    /// to null.
    /// </summary>
    public Scenario currentMission
    {
        get { return _currentScenario; }
    }

    /// <summary>
    /// Throws KeyNotFoundException when the current id is not a loaded design id, for example the
    /// fallback "113" when the design table has fewer than 113 rows.
    /// </summary>
    public ScenarioInfo currentScenarioInfo
    {
        get { return _scenarioInfo[_currentScenarioID]; }
    }

    public ScenarioData currentScenarioData
    {
        get { return _scenarioData[_currentScenarioID]; }
    }

    public ScenarioStep currentScenarioStep
    {
        get { return _currentScenarioStep; }
        set { _currentScenarioStep = value; }
    }

    public BackgroundKind backgroundKind
    {
        get { return _backgroundKind; }
    }

    /// <summary>
    /// Both accessors return the live dictionaries, not copies, so callers that add or remove
    /// entries change what every method here sees.
    /// </summary>
    public Dictionary<string, ScenarioInfo> scenarioInfo
    {
        get { return _scenarioInfo; }
    }

    public Dictionary<string, ScenarioData> scenarioData
    {
        get { return _scenarioData; }
    }

    /// <summary>
    /// Set true by PlayMission and PlayEvent and false by SetCurrentScenarioSuccessResult; other
    /// code can also set it directly.
    /// </summary>
    public bool isPlay
    {
        get { return _isPlay; }
        set { _isPlay = value; }
    }

	/// <summary>
	/// Starts at 1 and changes only through this setter.
	/// </summary>
	public int currentChapter
	{
		get {
			return _currentChapter;
		}
		set {
			_currentChapter = value;
		}
	}

	/// <summary>
	/// Returns, in ascending numeric order, the ids whose design row has the given step. Unlike
	/// CheckAchievementUpdate it scans every row, so a step whose rows fall into separate runs
	/// still yields all of them. A step with no rows gives an empty list.
	/// </summary>
	public List<string> GetCurrentStepScenarioIDList(ScenarioStep currentStep)
	{
        List<string> missionIDList = new List<string>();
		string missionID;
        for (int i = 1; i <= _scenarioInfo.Count; i++)
        {
            missionID = i.ToString();
            if (_scenarioInfo[missionID].scenarioStep == currentStep)
            {
                missionIDList.Add(missionID);
            }
        }
		return missionIDList;
	}

    public int missionKey
    {
        get { return _missionKey; }
    }
}
