/*
 * Loads VIP settings from an XML data file the first time Instance is read and answers level-range
 * queries from it. Parse first reads a box-hour value and three shop ids from the Vip_Set entries.
 * It then collects active experience ranges as MinLevel-to-MaxLevel pairs. The getters return the
 * stored fields, and the two level queries scan the range dictionary.
 */
using System.Collections.Generic;
using System;
using System.Xml;

public class CVipScript
{
	private static CVipScript s_Instance = null;
	public static CVipScript   Instance
	{
		get
		{
			// Parse's return value is not checked, so after a failed parse the instance keeps
			// whatever was read before the failing attribute.
			if( s_Instance == null )
			{
				s_Instance = new CVipScript();
				s_Instance.Parse("GAMEDATA/VipScript");
			}
			return s_Instance;
		}
	}

    /// <summary>
    /// Keyed by MinLevel with MaxLevel as the value, so two active rows may not share a MinLevel.
    /// </summary>
    private Dictionary<int, int> m_sVipExperienceLevel = new Dictionary<int, int>();

    private int m_nVipBoxHour;
    private int m_nVipMembershipSaleShopId;
    private int m_nSpecialMembershipSaleShopId;
    private int m_nFreepassMembershipSaleShopId;

    private bool Parse(string strFile)
    {
        XMLDoc kXML = new XMLDoc(strFile, false);

        XmlNodeList vipNodelist = kXML.SelectNodes("/db/Vip_Set/VIP_Info");
        try
        {
            // Each VIP_Info element overwrites the same four fields, so with several elements the
            // last one wins.
            foreach (XmlNode node in vipNodelist)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;

                // On a failed TryParse the out field is set to 0 and parsing stops at once, so
                // later fields and the whole experience section stay unread.
                if (!int.TryParse(element.GetAttribute("Value"), out m_nVipBoxHour))
                {
                    return false;
                }

                if (!int.TryParse(element.GetAttribute("Sale_Item1"), out m_nFreepassMembershipSaleShopId))
                {
                    return false;
                }

                if (!int.TryParse(element.GetAttribute("Sale_Item2"), out m_nSpecialMembershipSaleShopId))
                {
                    return false;
                }

                if (!int.TryParse(element.GetAttribute("Sale_Item3"), out m_nVipMembershipSaleShopId))
                {
                    return false;
                }

            }
        }
        catch (Exception ex)
        {
            Singleton<LogManager>.Instance.LogError("CVipScript Vip_Set Exception : " + ex);
            return false;
        }


        vipNodelist = kXML.SelectNodes("/db/Vip_Experience_Set/VIP_Experience_Info");
        try
        {
            foreach (XmlNode node in vipNodelist)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;

                // The attribute name "Aative" is matched as written; rows where it isn't true are
                // skipped.
                if (!gs.XMLUtil.ParseBool(element.GetAttribute("Aative")))
                {
                    continue;
                }

                int minLevel = 0;
                int maxLevel = 0;
                if (!int.TryParse(element.GetAttribute("MinLevel"), out minLevel))
                {
                    return false;
                }

                if (!int.TryParse(element.GetAttribute("MaxLevel"), out maxLevel))
                {
                    return false;
                }

                // Add throws on a duplicate MinLevel; the catch below logs it and Parse returns
                // false.
                m_sVipExperienceLevel.Add(minLevel, maxLevel);
            }
        }
        catch (Exception ex)
        {
            Singleton<LogManager>.Instance.LogError("CVipScript Vip_Set Exception : " + ex);
            return false;
        }
        return true;
    }

    public int GetVipBoxHour()
    {
        return m_nVipBoxHour;
    }

    public int GetVipMembershipSaleShopId()
    {
        return m_nVipMembershipSaleShopId;
    }

    public int GetSpecialMembershipSaleShopId()
    {
        return m_nSpecialMembershipSaleShopId;
    }

    public int GetFreepassMembershipSaleShopId()
    {
        return m_nFreepassMembershipSaleShopId;
    }

    /// <summary>
    /// Returns the first entry, in dictionary enumeration order, whose MinLevel is above curlevel:
    /// its MinLevel by default, or its MaxLevel when getstartlevel is false. With ranges 10→20 and
    /// 30→40 and curlevel 15, this gives 30, or 40; at curlevel 30 or more it gives -1.
    /// </summary>
    public int GetNextVipExperimenceLevel(int curlevel, bool getstartlevel = true)
    {
        var etor = m_sVipExperienceLevel.GetEnumerator();

        while (etor.MoveNext())
        {
            if (etor.Current.Key > curlevel)
                return getstartlevel == true ? etor.Current.Key : etor.Current.Value;
        }

        return -1;
    }
    
    /// <summary>
    /// MinLevel is inclusive and MaxLevel is exclusive. For a range 10→20, level 10 is true and
    /// level 20 is false.
    /// </summary>
    public bool IsVipExperimenceLevel(int curlevel)
    {
        var etor = m_sVipExperienceLevel.GetEnumerator();

        while (etor.MoveNext())
        {
            if (curlevel >= etor.Current.Key)
                if (curlevel < etor.Current.Value)
                    return true;
        }

        return false;
    }
}
