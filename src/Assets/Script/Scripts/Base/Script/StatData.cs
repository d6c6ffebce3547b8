/*
 * Holds stat tuning loaded from GAMEDATA/StatData on first access to Instance. Its methods turn a
 * player's ability array, indexed by AB values, into driver distance, impact and control factors,
 * an accuracy percentage and skill points. Parse reads the StatData_Set values first and then the
 * AbilityData_Set level brackets, which GetAbilityData searches by level. Several formulas read
 * stamina settings through Instance rather than this, so those values always come from the shared
 * instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;
using NetMessage;

public class CStatData 
{
	public bool m_bReserveRewardStatPopup = false;
	public bool m_bUsingCharBuyButton = false;

	/// <summary>
	/// Loaded from StatData_Set by Parse; fPenalty1 to fPenalty7 are the thresholds checked in
	/// GetAbilityDriverDistanceMeter.
	/// </summary>
	public float fInitDist	= 0;
	public float fPerStat	= 0;
	public float fPerLevel	= 0;
	public float fPenalty1	= 0;
	public float fPenalty2	= 0;
	public float fPenalty3	= 0;
	public float fPenalty4	= 0;
	public float fPenalty5	= 0;
	public float fPenalty6	= 0;
	public float fPenalty7	= 0;
	public float fStamina_Factor= 0;
	public float fStamina_Needs= 0;

	public float fAccuracy_Value	= 0;
	/// <summary>
	/// Bounds and scale for the formula methods; these are plain public fields and Parse does not
	/// load them.
	/// </summary>
	public float ABILITYACCURATESHOT_MIN = 0;		//상수
	public int STAT_CONTROLPOWER_MIN = -50;
	public int STAT_CONTROLPOWER_MAX = 50;
	public int STAT_IMPACTPOWER_MIN = -50;
	public int STAT_IMPACTPOWER_MAX = 30;
	public float ABILITYACCURATESHOT_MAX = 80.0f;	//상수
	public float ABILITYACCURATESHOT_CONST = 10; // 상수
	public float ABILITYSKILL_MAX = 20.0f; // 상수

	/// <summary>
	/// Divisor table for GetAbilitySkill, indexed by (int)eCHAR_GRADE; Parse does not fill it.
	/// </summary>
	public float[] fSkillUse = new float[ 10 ];
	/// <summary>
	/// Level brackets in file order; only entries whose AbilityData.Parse returned true are kept.
	/// </summary>
	public List<AbilityData> m_listAbilityData = new List<AbilityData>();
	#region Singleton
	static CStatData s_Instance = null;
	public static CStatData Instance
	{
		get
		{
			if( s_Instance == null )
			{
				s_Instance = new CStatData();
				s_Instance.Parse( "GAMEDATA/StatData" );
			}
			return s_Instance;
		}
	}
	#endregion
	bool Parse(string strFile)
	{
		XMLDoc xmlDoc = new XMLDoc(strFile);

		XmlNodeList nodelist = xmlDoc.SelectNodes("/db/StatData_Set/StatData");
		// A failed TryParse breaks out of the loop. That field becomes 0, later fields keep their
		// values, and Parse still goes on to AbilityData_Set. An exception instead returns false
		// before that section is read.
		try{
			foreach (XmlNode Node in nodelist)
	        {
	            XmlElement element = Node as XmlElement;
				
				if( !float.TryParse( element.GetAttribute( "InitDist" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fInitDist ) ) break;
				if( !float.TryParse( element.GetAttribute( "PerStat" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPerStat ) ) break;
				if( !float.TryParse( element.GetAttribute( "PerLevel" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPerLevel ) ) break;
				if( !float.TryParse( element.GetAttribute( "Penalty1" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPenalty1 ) ) break;
				if( !float.TryParse( element.GetAttribute( "Penalty2" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPenalty2 ) ) break;
				if( !float.TryParse( element.GetAttribute( "Penalty3" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPenalty3 ) ) break;
				if( !float.TryParse( element.GetAttribute( "Penalty4" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPenalty4 ) ) break;
				if( !float.TryParse( element.GetAttribute( "Penalty5" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPenalty5 ) ) break;
				if( !float.TryParse( element.GetAttribute( "Penalty6" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPenalty6 ) ) break;
				if( !float.TryParse( element.GetAttribute( "Penalty7" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fPenalty7 ) ) break;
				if( !float.TryParse( element.GetAttribute( "Stamina_Fact" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fStamina_Factor ) ) break;
				if( !float.TryParse( element.GetAttribute( "Stamina_Needs" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out fStamina_Needs ) ) break;
			}
		}catch (System.Exception ex)
		{
			Debug.LogError("StatData Exception : " + ex);
			return false;
		}

		nodelist = xmlDoc.SelectNodes("/db/AbilityData_Set/AbilityData");
		foreach (XmlNode Node in nodelist)
		{
			XmlElement element = Node as XmlElement;
			
			AbilityData adNew = new AbilityData();
			if( adNew.Parse( element ))
			{
				m_listAbilityData.Add( adNew );
			}
		}

		return true;
	}

	/// <summary>
	/// Returns the first bracket whose inclusive range from m_nStartLevel to m_nEndLevel holds
	/// nLevel, so overlapping brackets resolve to the earliest in the file; returns null if none
	/// matches.
	/// </summary>
	public AbilityData GetAbilityData( int nLevel )
	{
		for (int i = 0; i < m_listAbilityData.Count; ++i)
		{
			if (nLevel >= m_listAbilityData[i].m_nStartLevel && nLevel <= m_listAbilityData[i].m_nEndLevel)
			{
				return m_listAbilityData[i];
			}
		}

		return null;
		
	}
	
	/// <summary>
	/// Distance is fInitDist, plus fPerLevel times level, plus the power gain, minus penalties.
	/// Stamina first scales power: the first coefficient is min(1, stamina / (power *
	/// fStamina_Needs)), or 1 at zero power, and fStamina_Factor blends it in. For example, power
	/// 50, stamina 50, needs 2 and factor 0.4 give 0.5, then 0.8, then an effective power of 40.
	/// </summary>
	public float GetAbilityDriverDistanceMeter( short[] ability, int iLevel )
	{
		float fInitDist2 				= fInitDist;
		float fAddDistLevel 			= fPerLevel  * iLevel;
		float nEffectPower 				= ability[ (int)AB.POWER ];
		float nPlayerStamina 			= ability[ (int)AB.STAMINA ];
		float fCoefStamina1 			= nEffectPower == 0? 1:Mathf.Min(1, nPlayerStamina / (nEffectPower * CStatData.Instance.fStamina_Needs) );
		float fCoefStamina2 			= 1 - CStatData.Instance.fStamina_Factor + CStatData.Instance.fStamina_Factor * fCoefStamina1;
		float fPlayerPower 				= nEffectPower * fCoefStamina2;
		float fPower 					= fPlayerPower * fPerStat;
		// Each threshold the effective power passes subtracts the excess times fPerStat, divided
		// by 2, 6, 12, 20, 30, 42 and 56 in turn. With fInitDist 200, fPerLevel 1, level 10,
		// effective power 50, fPerStat 2 and only fPenalty1 = 40 passed, the result is 200 + 10 +
		// (100 - 10) = 300.
		float fPenalty = 0;
		if( fPlayerPower - fPenalty1 > 0 ) fPenalty += (fPlayerPower - fPenalty1) * fPerStat / 2;
		if( fPlayerPower - fPenalty2 > 0 ) fPenalty += (fPlayerPower - fPenalty2) * fPerStat / 6;
		if( fPlayerPower - fPenalty3 > 0 ) fPenalty += (fPlayerPower - fPenalty3) * fPerStat / 12;
		if( fPlayerPower - fPenalty4 > 0 ) fPenalty += (fPlayerPower - fPenalty4) * fPerStat / 20;
		if( fPlayerPower - fPenalty5 > 0 ) fPenalty += (fPlayerPower - fPenalty5) * fPerStat / 30;
		if( fPlayerPower - fPenalty6 > 0 ) fPenalty += (fPlayerPower - fPenalty6) * fPerStat / 42;
		if( fPlayerPower - fPenalty7 > 0 ) fPenalty += (fPlayerPower - fPenalty7) * fPerStat / 56;
		
		float fResultDist				= fInitDist2 + fAddDistLevel + (fPower - fPenalty);
		return fResultDist;
	}
	#region GUI

	/// <summary>
	/// Blends the impact-minus-power gap with stamina. With fStamina_Factor 0 the result is the
	/// bounded gap; with 1 it is MIN plus the stamina coefficient times the full range. For impact
	/// 60, power 50, factor 0.5 and full stamina, the gap 10 lies within the bounds and shifts to
	/// 60, giving -50 + 30 + 40 = 20.
	/// </summary>
	public float GetImpactStatFactor( short[] ability )
	{
		float fControlPower = ability[ (int)AB.POWER ];
		float fImpactPower = ability[ (int)AB.IMPACT ];
		float fPlayerStamina = ability[ (int)AB.STAMINA ];
		float fFact1 = CUtilPlugin.Instance.GetMinMaxRestriction( fImpactPower - fControlPower, STAT_IMPACTPOWER_MIN, STAT_IMPACTPOWER_MAX)-STAT_IMPACTPOWER_MIN;
		float fStat1 = fFact1 * (1 - CStatData.Instance.fStamina_Factor);
		float fStat2 = (fControlPower == 0? 1:Mathf.Min(1, fPlayerStamina / (fControlPower * CStatData.Instance.fStamina_Needs) ) ) * (STAT_IMPACTPOWER_MAX-STAT_IMPACTPOWER_MIN) * CStatData.Instance.fStamina_Factor;
		float fImpactStat = STAT_IMPACTPOWER_MIN + fStat1 + fStat2;
		return fImpactStat;
	}
	/// <summary>
	/// Same blend as GetImpactStatFactor, but with the CONTROL stat and the control bounds; control
	/// 60, power 50 and factor 0 give -50 + 60 = 10.
	/// </summary>
	public float GetControlStatFactor( short[] ability )
	{
		float fControlPower = ability[ (int)AB.POWER ];
		float fControl = ability[ (int)AB.CONTROL ];
		float fPlayerStamina = ability[ (int)AB.STAMINA ];
		float fFact1 = CUtilPlugin.Instance.GetMinMaxRestriction( fControl - fControlPower, STAT_CONTROLPOWER_MIN, STAT_CONTROLPOWER_MAX)-STAT_CONTROLPOWER_MIN;
		float fStat1 = fFact1 * (1 - CStatData.Instance.fStamina_Factor);
		float fStat2 = (fControlPower == 0? 1:Mathf.Min(1, fPlayerStamina / (fControlPower * CStatData.Instance.fStamina_Needs) ) ) * (STAT_CONTROLPOWER_MAX-STAT_CONTROLPOWER_MIN) * CStatData.Instance.fStamina_Factor;
		float fControlStat = STAT_CONTROLPOWER_MIN + fStat1 + fStat2;
		return fControlStat;
	}
	/// <summary>
	/// accuracy 계산
	/// </summary>
	public float GetAbilityAccurateShotPercent( short[] ability )
	{
		// Scales the gap between the mean of impact and control and power by
		// ABILITYACCURATESHOT_CONST and passes it with the MIN and MAX bounds; impact 60, control
		// 40 and power 45 give (50 - 45) * 10 = 50.
		float fPower = ability[ (int)AB.POWER ];
		float fImpact = ability[ (int)AB.IMPACT ];
		float fControl = ability[ (int)AB.CONTROL ];
		float fAccurateShotProb = CUtilPlugin.Instance.GetMinMaxRestriction(((fImpact + fControl) * 0.5f - fPower) * ABILITYACCURATESHOT_CONST, ABILITYACCURATESHOT_MIN, ABILITYACCURATESHOT_MAX);
		return fAccurateShotProb;
	}
	/// <summary>
	/// compute point
	/// </summary>
	public float GetAbilitySkill( short[] ability, NetMessage.eCHAR_GRADE eGrade )
	{
		// Skill points are stamina times ABILITYSKILL_MAX divided by fSkillUse[grade], so stamina
		// 50 with a divisor of 100 gives 10; the grade value must be below 10, the array length.
		float fStamina = ability[ (int)AB.STAMINA ];
		float fSkillPoint = fStamina * ABILITYSKILL_MAX / fSkillUse[ (int)eGrade ];
		return fSkillPoint;

	}

	#endregion
}
