/*
 * Builds one SkillInfo per SkillKind from a parsed design table and creates the matching Skill
 * component on request. Init must run first, because GetSkillInstance and GetSkillInfo both read
 * the dictionary that Init fills, and a kind missing from it throws KeyNotFoundException. The
 * static instance property creates a GameObject that holds the manager the first time it is read.
 */
using UnityEngine;
using System.Collections.Generic;

public class SkillManager : MonoBehaviour
{
    private static SkillManager _instance;
	
	public static SkillManager instance 
	{
		get {
			// Unity's overloaded == also reports a destroyed component as null, so a destroyed
			// manager is replaced by a fresh, empty one that needs Init again.
			if( _instance == null )
			{
                _instance = new GameObject("SkillManager").AddComponent<SkillManager>();
			}
			return _instance;
		}
	}
	
	
	private Dictionary<SkillKind, SkillInfo> _skills = new Dictionary<SkillKind, SkillInfo>();
	
	
	
	
	private SkillType StringToSkillType( string str )
	{
        // Only these six labels map to specific types, and any other text, including a
        // misspelling, falls through to Etc.
        switch (str)
        {
            case "직선형": return SkillType.StraightLine;
            case "유도형": return SkillType.Induction;
            case "에너지형": return SkillType.Energy;
            case "회피형": return SkillType.Evade;
            case "방어형": return SkillType.Defence;
            case "특수형": return SkillType.Subtype;
        }
		
		return SkillType.Etc;
	}
	
	
	
	public void Init( Dictionary<string, object> table )
	{
		// Clearing first lets Init run again without Add throwing on duplicate keys.
		if( _skills.Count > 0 )
		{
			_skills.Clear();
		}
		
		Dictionary<string, object> skillTable = table["DualX_Design_Database - D_GearSkill"] as Dictionary<string, object>;
		// Rows are looked up by the keys "0" to "Count-1", and each index is cast straight to
		// SkillKind, so row n must describe the enum member whose value is n. A gap in the keys
		// throws KeyNotFoundException, and a missing table makes skillTable null and throws on
		// Count.
		for( int cnt = 0 ; cnt < skillTable.Count ; ++cnt )
		{
			Dictionary<string, object> data = skillTable[cnt.ToString()] as Dictionary<string, object>;
			// Each field must be a string holding a number, otherwise the cast or Parse throws and
			// leaves the dictionary partly filled. EffectTime is scaled by 0.001, so "1500"
			// becomes 1.5.
			_skills.Add( ( SkillKind )cnt, 
				new SkillInfo( StringToSkillType( ( string )data["SkillType"] ), 
				int.Parse( ( string )data["RequiredSP"] ), 
				float.Parse( ( string )data["SkillCooltime"] ), 
				float.Parse( ( string )data["EffectTime"] ) * 0.001f, 
				int.Parse( ( string )data["AttackCount"] ),
			    int.Parse((string)data["RequiredLevel"])) );
		}
	}
	
	
	
	
	public Skill GetSkillInstance( SkillKind skillKind )
	{
		Skill skill = null;
		
		switch (skillKind)
		{
		// Each call makes a new GameObject, and the caller is responsible for destroying it.
		case SkillKind.TimeZone: skill = new GameObject("TimeZoneSkill").AddComponent<TimeZoneSkill>(); break;
		case SkillKind.TurnAround: skill = new GameObject("TurnAroundSkill").AddComponent<TurnAroundSkill>(); break;
		case SkillKind.Flare: skill = new GameObject("FlareSkill").AddComponent<FlareSkill>(); break;
		case SkillKind.Rocket: skill = new GameObject("RocketSkill").AddComponent<RocketSkill>(); break;
		case SkillKind.Deluge: skill = new GameObject("DelugeSkill").AddComponent<DelugeSkill>(); break;
		case SkillKind.ShockWave: skill = new GameObject("ShockWaveSkill").AddComponent<ShockWaveSkill>(); break;
		case SkillKind.Rolling: skill = new GameObject("RollingSkill").AddComponent<RollingSkill>(); break;
		case SkillKind.PlasmaShield: skill = new GameObject("PlasmaShieldSkill").AddComponent<PlasmaShieldSkill>(); break;
		case SkillKind.SkyMine: skill = new GameObject("SkyMineSkill").AddComponent<SkyMineSkill>(); break;
		case SkillKind.MachineGun: skill = new GameObject("MachinGunSkill").AddComponent<MachineGunSkill>(); break;
		case SkillKind.PlasmaGatlingGun: skill = new GameObject("PlasmaGatlingGunSkill").AddComponent<PlasmaGatlingGunSkill>(); break;
		case SkillKind.ConcentratedFire: skill = new GameObject("ConcentratedFireSkill").AddComponent<ConcentratedFireSkill>(); break;
		case SkillKind.SpinDivision: skill = new GameObject("SpinDivisionSkill").AddComponent<SpinDivisionSkill>(); break;
		case SkillKind.FollowGuided: skill = new GameObject("FollowGuidedSkill").AddComponent<FollowGuidedSkill>(); break;
		case SkillKind.LaserCannon: skill = new GameObject("LaserCannonSkill").AddComponent<LaserCannonSkill>(); break;
		case SkillKind.SteelOfStar: skill = new GameObject("SteelOfStarSkill").AddComponent<SteelOfStarSkill>(); break;
		case SkillKind.ArcGun: skill = new GameObject("ArcGunSkill").AddComponent<ArcGunSkill>(); break;
		case SkillKind.DiplomaticAbility: skill = new GameObject("DiplomaticAbilitySkill").AddComponent<DiplomaticAbilitySkill>(); break;
		case SkillKind.Microbot: skill = new GameObject("MicrobotSkill").AddComponent<MicrobotSkill>(); break;
		case SkillKind.BlackHole: skill = new GameObject("BlackHoleSkill").AddComponent<BlackHoleSkill>(); break;
		case SkillKind.ReflectionShield: skill = new GameObject("ReflectionShieldSkill").AddComponent<ReflectionShieldSkill>(); break;
		case SkillKind.Twins: skill = new GameObject("TwinsSkill").AddComponent<TwinsSkill>(); break;
		// Empty and any kind without a case return null and skip the SetSkillInfo call below.
		case SkillKind.Empty: skill = null; break;
		}
		
		if( skill != null )
		{
			skill.SetSkillInfo( GetSkillInfo( skillKind ) );
		}
		
		return skill;
	}
	
	
	public SkillInfo GetSkillInfo( SkillKind skillKind )
	{
		return _skills[skillKind];
	}
}
