/*
 * Builds the skill catalogue from the Gamedata/SkillScript XML on first access to Instance and
 * answers lookups by skill id, GUI order, type and level. Each SkillInfo element is one level of
 * one skill. Rows that share a Skill_Index merge into one CSkill, each adding a CSkillLevel keyed
 * by Skill_Level. Skill-wide fields such as type, passivity, terrain and distance type are
 * overwritten by every row, so the last row read decides them. A skill enters its three maps only
 * when its first row is read. Parse has no exception handling, so a missing attribute or malformed
 * number throws to whoever first reads Instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using gs;
using NetMessage;

/// <summary>
/// Per-level values for one skill, each filled from one SkillInfo row.
/// </summary>
public class CSkillLevel
{
	// from script
	public bool m_bBuyActive			= false; //Active
	public int m_nSkillLevel			= 0;//skill_level
	public int m_nReqLevel				= 0;//User_Level
	//passive
	public float m_fAddedDistancePercent = 0; //addDistanc
	/// <summary>
	/// Parse fills positions 0 to 2 from addPower, addControl and addImapct and always sets
	/// position 3 to 0.
	/// </summary>
	public int[] m_nAddedStat			= new int[4]{0,0,0,0};		//addPower, addControl, addInpactPower
	public float m_fAddedClubAngle		= 0;		//plusLoftAngle - minusLoftAngle
	public float m_fAddedSSpin			= 0;	// TOP + side 
	public float m_fAddedAttackAngle	= 0;//atten
	public float m_fSpinBeforeCollision = 0;//collisionSpinBefore
	public float m_fSpinAfterCollision	= 0;//collisionSpinAfter
	public float m_fWindPercent			= 0;//windEffect
	
	
	public float m_fFixedDist = 0;//distLimitAbsolute
	public float m_fFixedDistPercent = 0;//distLimitPercnet

	
	/// <summary>
	/// Lowest and highest club position marked available; both stay CLUBTYPE.CT_COUNT when no club
	/// is marked.
	/// </summary>
	public CLUBTYPE m_eAvailableFirstClub;	// for Lock
	public CLUBTYPE m_eAvailableLastClub;	// for Lock
	/// <summary>
	/// Indexed by (int)CLUBTYPE; true where that club's column holds O.
	/// </summary>
	public bool[] m_bAvailableClub		= new bool[(int)CLUBTYPE.CT_COUNT];// AvailableClub
	
	public float m_fFailSpinRatio = 0;		// fail spin
	public float m_fFailYAngle = 0;			// fail yAngle
	public float m_fFailDistRatio = 0;		// fail distance
	
	//gui
	public int m_nBuyGP		= 0;
	public int m_nBuySP		= 0;
	public string m_sSkillDescSideSpin;
	public string m_sSkillDescTopSpin;
	public string m_sSkillDescDistance;
	public string m_sSkillDistance_Union;
	
}

/// <summary>
/// One skill with its levels in m_sSkillLevelDic; the other fields are shared by all levels and
/// hold the values from the last row parsed.
/// </summary>
public class CSkill
{
	public int m_nSkillIndex;
	public NetMessage.SKILL m_eSkill;
	public string m_sSkillName;
	public string m_sSkillDescGuide;
	public string m_sSkillPlayGuide;
	public int m_nSkillOrder; // GUI 정렬을 위해
	public SKILLTYPE m_eSkillType;
	public bool m_bPassive = false;
	public bool m_bAvailableAtAllTerrainType = false;		// enableTerrain1 = "ALL"
	public TERRAINTYPE m_eAvailableArea1;
	public TERRAINTYPE m_eAvailableArea2;
	public bool m_bCanFail = false;
	public float m_fRotateCharacter = 0;
	public int m_nSkillMaxLevel = 0; //최고 레벨
	public int m_nSkillMaxBuyLevel = 0; //구입 가능한 최고 레벨.
	public SKILLDISTANCETYPE m_eSkillDistanceType;

	// 레벨 데이터
	public Dictionary< int, CSkillLevel > m_sSkillLevelDic = new Dictionary<int, CSkillLevel>();
}

public class CSkillInfo
{
	/// <summary>
	/// Maps each club type to the attribute column that marks whether a skill level may use it.
	/// Parse looks up every value from 0 to CT_COUNT-1 here, so each of those needs an entry or the
	/// lookup throws.
	/// </summary>
	public static Dictionary<CLUBTYPE, string> SKILLCLUBNAMEDICTIONARY = new Dictionary<CLUBTYPE, string>()
	{
		{CLUBTYPE.CT_1W, "DRIVER"},
		{CLUBTYPE.CT_2W, "WOOD2"},
		{CLUBTYPE.CT_3W, "WOOD3"},
		{CLUBTYPE.CT_4W, "WOOD4"},
		{CLUBTYPE.CT_5W, "WOOD5"},
		{CLUBTYPE.CT_2I, "IRON3"},
		{CLUBTYPE.CT_3I, "IRON3"},
		{CLUBTYPE.CT_4I, "IRON4"},
		{CLUBTYPE.CT_5I, "IRON5"},
		{CLUBTYPE.CT_6I, "IRON6"},
		{CLUBTYPE.CT_7I, "IRON7"},
		{CLUBTYPE.CT_8I, "IRON8"},
		{CLUBTYPE.CT_9I, "IRON9"},
		{CLUBTYPE.CT_PW, "PWEDGE"},
		{CLUBTYPE.CT_AW, "AWEDGE"},
		{CLUBTYPE.CT_SW, "SWEDGE"},
		{CLUBTYPE.CT_LP, "LONGPUTTER"},
		{CLUBTYPE.CT_MP, "MIDDLEPUTTER"},
		{CLUBTYPE.CT_SP, "SHORTPUTTER"},
	};
	/// <summary>
	/// This map and the two below hold the same CSkill objects and are filled together on a skill's
	/// first row; the type map also lists every skill under SKILLTYPE_ALL.
	/// </summary>
	private Dictionary< NetMessage.SKILL, CSkill > m_sSkillDictionary = new Dictionary<NetMessage.SKILL, CSkill>();
	private Dictionary< int, CSkill > m_sSkillOrderDictionary = new Dictionary<int, CSkill>();

	private gs.MultiSortedDictionary<SKILLTYPE, CSkill> m_sSkillTypeDictionary = new gs.MultiSortedDictionary<SKILLTYPE, CSkill>();

	/// <summary>
	/// Returns null for a type that has no skills.
	/// </summary>
	public List<CSkill> GetSkillFromSkillType( SKILLTYPE skillType ) 
	{
		if ( !m_sSkillTypeDictionary.ContainsKey( skillType ) ) {
			return null;
		}
		return m_sSkillTypeDictionary[ skillType ];
	}


	#region Singleton
	static CSkillInfo s_Instance = null;
	public static CSkillInfo Instance
	{
		get
		{
			if( s_Instance == null )
			{
				s_Instance = new CSkillInfo();
				s_Instance.Parse( "Gamedata/SkillScript" );				
			}
			return s_Instance;
		}
	}
	#endregion
	/// <summary>
	/// Rows of the same skill need not be adjacent, because the existing CSkill is found by its id.
	/// </summary>
	bool Parse(string strFile)
	{
		XMLDoc xmlDoc = new XMLDoc(strFile);
		XmlNodeList nodelist = xmlDoc.SelectNodes("/db/SkillInfoSet/SkillInfo");
		int nSkillID = 0;
		foreach ( XmlNode Node in nodelist) 
		{
            XmlElement element = Node as XmlElement;
			
			// Skill_Index is cast directly to SKILL, so the file's numbers are the enum's numeric
			// values.
			nSkillID = int.Parse(Node.Attributes["Skill_Index"].Value);
			SKILL eSkill = (SKILL)nSkillID;

			// An existing CSkill means this row adds another level; bAdd records whether the skill
			// still has to be indexed.
			CSkill cSkill = m_sSkillDictionary.ContainsKey(eSkill) ? m_sSkillDictionary[eSkill] : null;
			bool bAdd = cSkill == null;

			if (cSkill == null)
			{
				cSkill = new CSkill();
				cSkill.m_nSkillMaxLevel = 0;
			}

			cSkill.m_nSkillOrder = int.Parse(Node.Attributes["Order"].Value);
			cSkill.m_nSkillIndex = nSkillID;
			cSkill.m_eSkill = eSkill;
			// The Skill_Type value is prefixed with SKILLTYPE_ to form the enum member name passed
			// to XMLUtil.StringToEnum.
			XMLUtil.StringToEnum( "SKILLTYPE_" + Node.Attributes["Skill_Type"].Value, ref cSkill.m_eSkillType );
			cSkill.m_sSkillName = Node.Attributes["SKILL_NAME_KEY"].Value;
			cSkill.m_sSkillDescGuide = Node.Attributes["SKILL_GUIDE_KEY"].Value;
			// Read through GetAttribute, so a missing attribute gives an empty string instead of
			// the exception that the Node.Attributes reads raise.
			cSkill.m_sSkillPlayGuide = element.GetAttribute( "SKILL_PLAY_GUIDE_KEY" );
			
			CSkillLevel cSkillLevel = new CSkillLevel();
			cSkillLevel.m_bBuyActive = XMLUtil.ParseBool( Node.Attributes["Active"].Value );
			cSkillLevel.m_sSkillDistance_Union  = Node.Attributes["Distance_Union"].Value;
			cSkillLevel.m_sSkillDescDistance = Node.Attributes["Distance_Desc"].Value;
			cSkillLevel.m_nSkillLevel = int.Parse(Node.Attributes["Skill_Level"].Value);
			// Highest level over all rows. The max-buy level below takes the highest among rows
			// with Active true, so levels 1 to 5 with only 1 to 3 active give 5 and 3.
			cSkill.m_nSkillMaxLevel = Mathf.Max(cSkill.m_nSkillMaxLevel, cSkillLevel.m_nSkillLevel);
			if (cSkillLevel.m_bBuyActive)
			{
				cSkill.m_nSkillMaxBuyLevel = Mathf.Max(cSkill.m_nSkillMaxBuyLevel, cSkillLevel.m_nSkillLevel);
			}
			cSkillLevel.m_nReqLevel = int.Parse(Node.Attributes["User_Level"].Value);
			cSkill.m_bPassive = XMLUtil.ParseBool( Node.Attributes["Passive"].Value );
			//Distance Factor
			cSkillLevel.m_fAddedDistancePercent = float.Parse(Node.Attributes["addDistance"].Value, CultureInfo.InvariantCulture);
			//AbilityData
			cSkillLevel.m_nAddedStat[0] = int.Parse(Node.Attributes["addPower"].Value);
			cSkillLevel.m_nAddedStat[1] = int.Parse(Node.Attributes["addControl"].Value);
			cSkillLevel.m_nAddedStat[2] = int.Parse(Node.Attributes["addImapct"].Value);
			cSkillLevel.m_nAddedStat[3] = 0;
			//Spin Meter
			cSkillLevel.m_sSkillDescSideSpin = Node.Attributes["Side_Desc"].Value;
			cSkillLevel.m_sSkillDescTopSpin = Node.Attributes["Top_Desc"].Value;
			//Club Angle
			cSkillLevel.m_fAddedClubAngle = float.Parse(Node.Attributes["plusLoftAngle"].Value, CultureInfo.InvariantCulture) - float.Parse(Node.Attributes["minusLoftAngle"].Value, CultureInfo.InvariantCulture);
			// Stored as plusSpin minus minusSpin, so 300 and 100 give 200; the club angle above is
			// built the same way.
			cSkillLevel.m_fAddedSSpin = float.Parse(Node.Attributes["plusSpin"].Value, CultureInfo.InvariantCulture) - float.Parse(Node.Attributes["minusSpin"].Value, CultureInfo.InvariantCulture);
			//attackAngle
			cSkillLevel.m_fAddedAttackAngle = float.Parse(Node.Attributes["yAngle"].Value, CultureInfo.InvariantCulture);
			//Spin Before, After Collision
			cSkillLevel.m_fSpinBeforeCollision = float.Parse( Node.Attributes["collisionSpinBefore"].Value, CultureInfo.InvariantCulture );
			cSkillLevel.m_fSpinAfterCollision = float.Parse( Node.Attributes["collisionSpinAfter"].Value, CultureInfo.InvariantCulture );
			//Wind
			cSkillLevel.m_fWindPercent = float.Parse(Node.Attributes["windEffect"].Value, CultureInfo.InvariantCulture);
			// limit distance
			cSkillLevel.m_fFixedDist = float.Parse(Node.Attributes["distLimitAbsolute"].Value, CultureInfo.InvariantCulture);
			cSkillLevel.m_fFixedDistPercent = float.Parse(Node.Attributes["distLimitPercent"].Value, CultureInfo.InvariantCulture);

			// A positive absolute limit takes precedence over a percent limit, so
			// distLimitAbsolute 0 with distLimitPercent 50 gives FIXEDPERCENT. Because this field
			// is skill-wide, the last row parsed decides it.
			if (cSkillLevel.m_fFixedDist > 0.0f)
			{
				cSkill.m_eSkillDistanceType = SKILLDISTANCETYPE.SKILLDISTANCETYPE_FIXEDMETER;
			}
			else if (cSkillLevel.m_fFixedDistPercent > 0.0f)
			{
				cSkill.m_eSkillDistanceType = SKILLDISTANCETYPE.SKILLDISTANCETYPE_FIXEDPERCENT;
			}
			else
			{
				cSkill.m_eSkillDistanceType = SKILLDISTANCETYPE.SKILLDISTANCETYPE_NORMAL;
			}

			cSkill.m_fRotateCharacter = float.Parse(Node.Attributes["charRotate"].Value, CultureInfo.InvariantCulture);
			
			// fail
			cSkill.m_bCanFail = XMLUtil.ParseBool( Node.Attributes["enableFail"].Value );
			cSkillLevel.m_fFailSpinRatio = float.Parse(Node.Attributes["failSpin"].Value, CultureInfo.InvariantCulture);
			cSkillLevel.m_fFailYAngle = float.Parse(Node.Attributes["failYAngle"].Value, CultureInfo.InvariantCulture);
			cSkillLevel.m_fFailDistRatio = float.Parse(Node.Attributes["failPower"].Value, CultureInfo.InvariantCulture);
							
			// Club Lock
			cSkillLevel.m_eAvailableFirstClub = CLUBTYPE.CT_COUNT;
			cSkillLevel.m_eAvailableLastClub = CLUBTYPE.CT_COUNT;
			cSkillLevel.m_nBuyGP = int.Parse(Node.Attributes["BUY_GP"].Value);
			cSkillLevel.m_nBuySP = int.Parse(Node.Attributes["BUY_SP"].Value);
			// Both club fields start at CT_COUNT, meaning no club found yet. Scanning upward, the
			// first O sets the first club and every O overwrites the last club, so O at positions
			// 3, 4 and 7 gives first 3 and last 7.
			for (int i=0; i<(int)CLUBTYPE.CT_COUNT; ++i)
			{
				cSkillLevel.m_bAvailableClub[i] = Node.Attributes[SKILLCLUBNAMEDICTIONARY[(CLUBTYPE)i]].Value.Equals( "O" );
				if ( cSkillLevel.m_bAvailableClub[i] )
				{
					if ( cSkillLevel.m_eAvailableFirstClub == CLUBTYPE.CT_COUNT )
					{
						cSkillLevel.m_eAvailableFirstClub = (CLUBTYPE)i ;
					}
					cSkillLevel.m_eAvailableLastClub = (CLUBTYPE)i; //원래 max로 하지만... 스킬들에서 마지막만 잘라 쓰므로 무조건 대입
				}			
			}
			
			// Terrain
			cSkill.m_bAvailableAtAllTerrainType = Node.Attributes["enableTerrain1"].Value.Equals("ALL");
			// ALL makes the skill usable everywhere and leaves enableTerrain2 unread. Otherwise
			// both columns are 1-based, so 3 becomes (TERRAINTYPE)2 and 0 leaves TT_UNKNOWN.
			cSkill.m_eAvailableArea1 = gs.TERRAINTYPE.TT_UNKNOWN;
			cSkill.m_eAvailableArea2 = gs.TERRAINTYPE.TT_UNKNOWN;
			if ( !cSkill.m_bAvailableAtAllTerrainType )
			{
				int nArea1 = int.Parse(Node.Attributes["enableTerrain1"].Value) - 1;
				int nArea2 = int.Parse(Node.Attributes["enableTerrain2"].Value) - 1;
				
				if ( nArea1 >= 0 )
				{
					cSkill.m_eAvailableArea1 = (gs.TERRAINTYPE) nArea1;
				}
				if ( nArea2 >= 0 )
				{
					cSkill.m_eAvailableArea2 = (gs.TERRAINTYPE) nArea2;
				}
			}

			// Dictionary.Add throws on a second row with the same Skill_Level for the same skill.
			cSkill.m_sSkillLevelDic.Add( cSkillLevel.m_nSkillLevel, cSkillLevel );
				
			if (bAdd)
			{
				m_sSkillDictionary.Add( cSkill.m_eSkill, cSkill );					
				
				m_sSkillTypeDictionary.Add( cSkill.m_eSkillType, cSkill );
				m_sSkillTypeDictionary.Add( SKILLTYPE.SKILLTYPE_ALL, cSkill );

				// This Add also throws if two skills share an Order value.
				m_sSkillOrderDictionary.Add( cSkill.m_nSkillOrder, cSkill );
			}	
		}
		return true;
	}
	/// <summary>
	/// Logs and returns null for an unknown skill; GetSkillAtOrder and GetSkillLevel return null
	/// without logging.
	/// </summary>
	public CSkill GetSkill( SKILL skill )
	{
		if( m_sSkillDictionary.ContainsKey(skill) )
			return m_sSkillDictionary[skill];
		Singleton<LogManager>.Instance.LogUnityError("skill not found : " + skill.ToString());
		return null;
	}
	public CSkill GetSkillAtOrder( int order )
	{
		if( m_sSkillOrderDictionary.ContainsKey(order) )
			return m_sSkillOrderDictionary[order];
		return null;
	}
	public CSkillLevel GetSkillLevel( SKILL skill, int skilllevel )
	{
		if( !m_sSkillDictionary.ContainsKey(skill) )
		{
			return null;
		}
		if( !m_sSkillDictionary[skill].m_sSkillLevelDic.ContainsKey(skilllevel) )
		{
			return null;
		}
		return m_sSkillDictionary[skill].m_sSkillLevelDic[skilllevel];
	}
	public Dictionary< NetMessage.SKILL, CSkill >.Enumerator GetAllSkillEnumerator()
	{
		return m_sSkillDictionary.GetEnumerator();
	}
	/// <summary>
	/// Builds the key from the skill's numeric value, so 12 gives SKILL_NAME_12; m_sSkillName is
	/// not used.
	/// </summary>
	public string GetLocalizedSkillName( SKILL skill )
	{
		return Singleton<LocalizedMgr>.Instance.GetLocalText( "SKILL_NAME_" + (int)skill );
	}
}
