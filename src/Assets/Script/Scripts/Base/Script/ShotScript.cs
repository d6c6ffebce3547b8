/*
 * Loads shot tuning values from the GAMEDATA/ShotScript XML into one shared instance the first
 * time Instance is read. Parse reads three sections in order. Shot_Set fills m_CShotSetData,
 * Shot_Control_Set fills m_CShotControlSetData, and each Normal_Shot_Set entry becomes a
 * CNormalShotSetEntity keyed by Level_Index. The first attribute that fails to parse makes Parse
 * return false, which skips the remaining sections. Instance ignores that result, so any unread
 * values stay 0.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Globalization;
using System.Collections.Generic;

/// <summary>
/// Values from the Shot_Set section; every Shot_Info element there writes into these same fields,
/// so the last one in the file wins.
/// </summary>
public class CShotSetEntity
{
	public float m_fPerfectShot		= 0;
	public float m_fNiceGoodShot	= 0;
	public float m_fCircle			= 0;
	public float m_fNormalShot_Angle= 0;
}
/// <summary>
/// Values from the Shot_Control_Set section, overwritten the same way by each of its Shot_Info
/// elements.
/// </summary>
public class CShotControlSetEntity
{
	public int m_nCPPlusMax		= 0;
	public int m_nCPMinusMax	= 0;
	public float m_fCPPlus1		= 0;
	public float m_fCPPlus2		= 0;
	public float m_fCPMinus		= 0;
}
/// <summary>
/// One Normal_Shot_Set entry; Parse files it in m_CNormalShotSetData under m_nLevelIndex.
/// </summary>
public class CNormalShotSetEntity
{
	public int m_nLevelIndex	= 0;
	public float m_fProbability	= 0;
	public float m_fRange		= 0;
}
public class CShotScript
{
	public CShotSetEntity m_CShotSetData = new CShotSetEntity();
	public CShotControlSetEntity m_CShotControlSetData = new CShotControlSetEntity();
	public Dictionary< int, CNormalShotSetEntity > m_CNormalShotSetData = new Dictionary<int, CNormalShotSetEntity>();
	
	#region Singleton
	static CShotScript s_Instance = null;
	public static CShotScript Instance
	{
		get
		{
			if( s_Instance == null )
			{
				s_Instance = new CShotScript();				
				s_Instance.Parse( "GAMEDATA/ShotScript" );
			}
			return s_Instance;
		}
	}
	#endregion
	bool Parse(string strFile)
	{
		XMLDoc xmlDoc = new XMLDoc(strFile);

		XmlNodeList nodelist = xmlDoc.SelectNodes("/db/Shot_Set/Shot_Info");
		try{
			foreach (XmlNode Node in nodelist)
	        {
	            XmlElement element = Node as XmlElement;
				if( element == null ) continue;
				
				// TryParse writes straight into the field and sets it to 0 on failure, just before
				// Parse returns. Float plus AllowThousands with the invariant culture reads
				// 1,234.5 as 1234.5 whatever the device locale.
				if( !float.TryParse( element.GetAttribute( "PerfectShot" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_CShotSetData.m_fPerfectShot ) ) return false;
				if( !float.TryParse( element.GetAttribute( "NiceGoodShot" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_CShotSetData.m_fNiceGoodShot ) ) return false;
				if( !float.TryParse( element.GetAttribute( "Circle" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_CShotSetData.m_fCircle ) ) return false;
				if( !float.TryParse( element.GetAttribute( "NormalShot_Angle" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_CShotSetData.m_fNormalShot_Angle ) ) return false;
			}
		}catch (System.Exception ex)
		{
			Singleton<LogManager>.Instance.LogError("CShotScript/Shot_Set Exception : " + ex);
			return false;
		}
		
		nodelist = xmlDoc.SelectNodes("/db/Shot_Control_Set/Shot_Info");
		try{
			foreach (XmlNode Node in nodelist)
	        {
	            XmlElement element = Node as XmlElement;
				if( element == null ) continue;
				
				// These int.TryParse calls use the default integer style and the current culture,
				// unlike the float fields.
				if( !int.TryParse( element.GetAttribute( "C_P_Plus_Max" ), out m_CShotControlSetData.m_nCPPlusMax ) ) return false;
				if( !int.TryParse( element.GetAttribute( "C_P_Minus_Max" ), out m_CShotControlSetData.m_nCPMinusMax ) ) return false;
				if( !float.TryParse( element.GetAttribute( "C_P_Plus_1" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_CShotControlSetData.m_fCPPlus1 ) ) return false;
				if( !float.TryParse( element.GetAttribute( "C_P_Plus_2" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_CShotControlSetData.m_fCPPlus2 ) ) return false;
				if( !float.TryParse( element.GetAttribute( "C_P_Minus" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out m_CShotControlSetData.m_fCPMinus ) ) return false;
			}
		}catch (System.Exception ex)
		{
			Singleton<LogManager>.Instance.LogError("CShotScript/Shot_Control_Set Exception : " + ex);
			return false;
		}
		
		nodelist = xmlDoc.SelectNodes("/db/Normal_Shot_Set/Shot_Info");
		try{
			foreach (XmlNode Node in nodelist)
	        {
	            XmlElement element = Node as XmlElement;
				if( element == null ) continue;
				
				// A new entity is made for each element, so each dictionary value is a separate
				// object.
				CNormalShotSetEntity CEntity = new CNormalShotSetEntity();
				if( !int.TryParse( element.GetAttribute( "Level_Index" ), out CEntity.m_nLevelIndex ) ) return false;
				if( !float.TryParse( element.GetAttribute( "Probability" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out CEntity.m_fProbability ) ) return false;
				if( !float.TryParse( element.GetAttribute( "Range" ), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out CEntity.m_fRange ) ) return false;
				// A repeated Level_Index keeps the first entry; later ones are parsed and then
				// dropped.
				if( !m_CNormalShotSetData.ContainsKey( CEntity.m_nLevelIndex ) )
				{
					m_CNormalShotSetData.Add( CEntity.m_nLevelIndex, CEntity );
				}
			}
		}catch (System.Exception ex)
		{
			Singleton<LogManager>.Instance.LogError("CShotScript/Normal_Shot_Set Exception : " + ex);
			return false;
		}
		return true;
	}
}
