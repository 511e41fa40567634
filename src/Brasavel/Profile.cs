using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Brasavel
{
	/// <summary>
	/// The saved player: one file a profile under persistentDataPath. The game's systems keep their state here
	/// and save it with the profile.
	/// </summary>
	public class Profile
	{
		private static readonly JsonSerializerOptions _options = new JsonSerializerOptions { IncludeFields = true };
		private static Profile _instance;

		/// <summary>
		/// The profile in use.
		/// </summary>
		public static Profile instance
		{
			get { return _instance; }
		}

		public string currentNickname;
		public string localID;
		public int gold;
		public int jewel;
		public int fuel;
		public int level = 1;
		public double exp;
		public Dictionary<string, int> items = new Dictionary<string, int>();
		public DailyMission dailyMission;
		public List<PlaneInfo> planes = new List<PlaneInfo>();
		public int currentPlaneUID;
		public int pvpBestScore;
		public GambleSystem gamble = new GambleSystem();

		[JsonInclude] private string _weekAttendance = "{\"WeekAttendance\":[]}";
		[JsonInclude] private string _scenarioDatas = "{\"SceanrioData\":{}}";

		/// <summary>
		/// JSON text holding the "WeekAttendance" list of the days attended.
		/// </summary>
		[JsonIgnore]
		public string WeekAttendance
		{
			get { return _weekAttendance; }
			set { _weekAttendance = value; Save(); }
		}

		/// <summary>
		/// JSON text holding each mission's record under "SceanrioData", keyed by mission id.
		/// </summary>
		[JsonIgnore]
		public string ScenarioDatas
		{
			get { return _scenarioDatas; }
			set { _scenarioDatas = value; Save(); }
		}

		private static string Folder
		{
			get { return Path.Combine(Application.persistentDataPath, "Profile"); }
		}

		private static IEnumerable<Profile> LoadAll()
		{
			if (!Directory.Exists(Folder))
				return new Profile[0];
			return Directory.GetFiles(Folder, "*.json").OrderBy(f => f).Select(f => JsonSerializer.Deserialize<Profile>(File.ReadAllText(f), _options));
		}

		public static int GetProfileCount()
		{
			return LoadAll().Count();
		}

		public static List<string> GetNicknames()
		{
			return LoadAll().Select(p => p.currentNickname).ToList();
		}

		/// <summary>
		/// Makes the nickname's saved profile the one in use, or a new one when there is none.
		/// </summary>
		public static Profile Login(string nickname)
		{
			_instance = LoadAll().FirstOrDefault(p => p.currentNickname == nickname);
			if (_instance == null)
			{
				_instance = new Profile { currentNickname = nickname, localID = Guid.NewGuid().ToString("N") };
				_instance.Save();
			}
			return _instance;
		}

		public void Save()
		{
			Directory.CreateDirectory(Folder);
			File.WriteAllText(Path.Combine(Folder, localID + ".json"), JsonSerializer.Serialize(this, _options));
		}

		/// <summary>
		/// Writes one mission's record into ScenarioDatas in the form ScenarioManager reads, with the given score and
		/// the given level's stars, and saves.
		/// </summary>
		public void SetScenarioData(string id, MissionLevel missionLevel, int score, long starScore, bool rewardCompletion, int successCount, int failCount)
		{
			var json = MsJson.Deserialize(ScenarioDatas) as Dictionary<string, object>;
			var missions = json["SceanrioData"] as Dictionary<string, object>;
			var record = missions.ContainsKey(id) ? missions[id] as Dictionary<string, object> : null;
			var stars = record != null ? record["StarScr"] as Dictionary<string, object> : new Dictionary<string, object> { { "Ace", 0L }, { "Hero", 0L }, { "Trainee", 0L } };
			stars[missionLevel.ToString()] = starScore;
			missions[id] = new Dictionary<string, object>
			{
				{ "StarScr", stars },
				{ "RwdCplt", rewardCompletion ? "1" : "0" },
				{ "ScsCnt", successCount.ToString() },
				{ "FlCnt", failCount.ToString() },
				{ "SnroScr", (long)score },
			};
			ScenarioDatas = MsJson.Serialize(json);
		}
	}
}
