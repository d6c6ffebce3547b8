/*
 * Loads feature switches from the "GAMEDATA/FuntionScript" XML data into a dictionary keyed by
 * each row's Ui_Provision attribute. The first read of Instance creates the singleton and parses
 * the file. Callers then ask whether a feature is active for a player level or a point in time, or
 * read its value as a float, int or string. Keys with no row return false, 0 or an empty string.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;
using System.Globalization;

/// <summary>
/// One parsed Funtion_Info row. The default start and end times, MinValue and MaxValue, put no time
/// limit on the feature.
/// </summary>
public class CFunctionSetEntity
{
    public bool m_bActive = false;
    public string m_tUIProvision = string.Empty;
    public float m_fValue = 0.0f;
    public string m_sValue = string.Empty;
    public int m_nMinLV = 0;
    public int m_nMaxLV = 0;
    public System.DateTime m_kStartTime = System.DateTime.MinValue;
    public System.DateTime m_kEndTime = System.DateTime.MaxValue;
}

public class CFunctionScript
{
    public Dictionary<string, CFunctionSetEntity> m_CFunctionSetData = new Dictionary<string, CFunctionSetEntity>();
	
	private static CFunctionScript s_Instance = null;
	/// <summary>
	/// Parse's bool result is discarded. If a parse fails partway, the instance still keeps
	/// whatever rows were added before the exception.
	/// </summary>
	public static CFunctionScript Instance
	{
		get
		{
			if(s_Instance == null)
			{
				s_Instance = new CFunctionScript();
                s_Instance.Parse("GAMEDATA/FuntionScript");
			}
			return s_Instance;
		}
	}

    private bool Parse(string strFile)
    {
        XMLDoc kDoc = new XMLDoc(strFile, false);

        XmlNodeList kNListParent = kDoc.SelectNodes("/db/Funtion_Set/Funtion_Info");
        try
        {
            foreach (XmlNode kNParent in kNListParent)
            {
                XmlElement kParent = kNParent as XmlElement;
                if (null == kParent)
                {
                    continue;
                }

                CFunctionSetEntity kFunctionEntity = new CFunctionSetEntity();

                kFunctionEntity.m_bActive = gs.XMLUtil.ParseBool(kParent.GetAttribute("Active"));
                kFunctionEntity.m_tUIProvision = kParent.GetAttribute("Ui_Provision");
                kFunctionEntity.m_sValue = kParent.GetAttribute("Value");
                // Parsed with invariant culture and thousands separators, so "1,500.5" becomes
                // 1500.5. A non-numeric Value leaves m_fValue at 0, but the raw text stays in
                // m_sValue.
                float.TryParse(kFunctionEntity.m_sValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out kFunctionEntity.m_fValue);
                // Min_LV and Max_LV are required. A missing or non-integer value logs an error and
                // skips the whole row.
                if (!int.TryParse(kParent.GetAttribute("Min_LV"), out kFunctionEntity.m_nMinLV))
                {
                    Singleton<LogManager>.Instance.LogError("CFunctionScript invalid Min_LV : " + kFunctionEntity.m_tUIProvision);
                    continue;
                }
                if (!int.TryParse(kParent.GetAttribute("Max_LV"), out kFunctionEntity.m_nMaxLV))
                {
                    Singleton<LogManager>.Instance.LogError("CFunctionScript invalid Max_LV : " + kFunctionEntity.m_tUIProvision);
                    continue;
                }
                // DateTime.TryParse uses the current culture and yields MinValue on failure. For
                // StartTime that means no lower bound. For EndTime, MinValue would make every time
                // check fail, so it is reset to MaxValue.
                System.DateTime.TryParse(kParent.GetAttribute("StartTime"), out kFunctionEntity.m_kStartTime);
                if (!System.DateTime.TryParse(kParent.GetAttribute("EndTime"), out kFunctionEntity.m_kEndTime))
                {
                    kFunctionEntity.m_kEndTime = System.DateTime.MaxValue;
                }

                // The first row with a given key wins, and later duplicates are silently dropped.
                if (!m_CFunctionSetData.ContainsKey(kFunctionEntity.m_tUIProvision))
                {
                    m_CFunctionSetData.Add(kFunctionEntity.m_tUIProvision, kFunctionEntity);
                }
            }
        }
        catch(System.Exception e)
        {
            Singleton<LogManager>.Instance.LogError("CFunctionScript Exception : " + e);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Both level bounds are inclusive. With Min_LV 5 and Max_LV 10, levels 5 and 10 return
    /// m_bActive and level 11 returns false. An inactive row returns false at any level.
    /// </summary>
    public bool GetActive(string UIProvision, int level)
    {
        if (m_CFunctionSetData.ContainsKey(UIProvision) && level >= m_CFunctionSetData[UIProvision].m_nMinLV && level <= m_CFunctionSetData[UIProvision].m_nMaxLV)
        {
            return m_CFunctionSetData[UIProvision].m_bActive;
        }
        return false;
    }

    /// <summary>
    /// Checks only the time window, not the level, and both bounds are inclusive.
    /// </summary>
    public bool GetActive(string UIProvision, System.DateTime kCurTime)
    {
        if (!m_CFunctionSetData.ContainsKey(UIProvision))
        {
            return false;
        }
        CFunctionSetEntity kFunctionSetEntity = m_CFunctionSetData[UIProvision];

        if (kCurTime >= kFunctionSetEntity.m_kStartTime && kCurTime <= kFunctionSetEntity.m_kEndTime)
        {
            return kFunctionSetEntity.m_bActive;
        }

        return false;
    }

    public float GetValue(string UIProvision)
    {
        if (m_CFunctionSetData.ContainsKey(UIProvision))
        {
            return m_CFunctionSetData[UIProvision].m_fValue;
        }

        return 0.0f;
    }

    /// <summary>
    /// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
    /// </summary>
    public int GetValueInt(string UIProvision)
    {
        return (int)GetValue(UIProvision);
    }

    public string GetValueString(string UIProvision)
    {
        if (m_CFunctionSetData.ContainsKey(UIProvision))
        {
            return m_CFunctionSetData[UIProvision].m_sValue;
        }

        return string.Empty;
    }
}
