/*
 * Loads matchmaking rules and matching-reward settings from two XML files when the singleton is
 * constructed, and serves them by player level. Parse turns each Matching_info node into a
 * CMatchingData rule covering an inclusive level range, allowed room modes, excluded courses, hole
 * counts and tees, invitation timings, and the screens where invitations may be received.
 * ParseReward builds one CMatchingRewardData per node and keeps a single one for
 * GetMatchingRewardData. GetMatchingInfo returns the first rule whose level range contains the
 * level, so file order decides which rule wins when ranges overlap. The m_nRecent fields are
 * public and are not read or written in this class.
 */
using System;
using System.Xml;
using System.Collections.Generic;


/// <summary>
/// Reward schedule for matching play: an active flag, a window from the start time plus a reset
/// length in hours, and per-step arrays indexed from 0 by reward step.
/// </summary>
public class CMatchingRewardData
{
    public bool m_bActive = false;
    public DateTime m_sStartTime = new DateTime();
    public DateTime m_sEndTime = new DateTime();
    public int m_nAddHours = 0;
    public int[] m_nHoleCount = new int[(int)gs.eMATCHING_REWARD.MAX];
    public int[] m_nRequiredScore = new int[(int)gs.eMATCHING_REWARD.MAX];
    public int[] m_nRequiredPlayCount = new int[(int)gs.eMATCHING_REWARD.MAX];
    public gs.eREWARD_TYPE[] m_eRewardType = new gs.eREWARD_TYPE[(int)gs.eMATCHING_REWARD.MAX];
    public int[] m_nItemId = new int[(int)gs.eMATCHING_REWARD.MAX];
    public int[] m_nRewardCount = new int[(int)gs.eMATCHING_REWARD.MAX];
}

/// <summary>
/// One level-bracket rule from the matching script; the flag arrays are indexed by the room, hole
/// and tee enums.
/// </summary>
public class CMatchingData
{
    public bool m_bAutoTee = false;
    public bool m_bActiveReceiveAtMainMenu = false;
    public bool m_bActiveReceiveAtShop = false;
    public bool m_bActiveReceiveAtChance = false;
    public bool m_bActiveReceiveAtAchieve = false;
    public bool m_bActiveReceiveAtMyInfo = false;
    public bool m_bActiveReceiveAtLockerRoom = false;
    public bool m_bActiveReceiveAtDivision = false;
    public bool m_bActiveReceiveAtPvPRoom = false;
    public bool m_bActiveReceiveAtOpenRoom = false;
    public bool m_bActiveReceiveAtSinglePlay = false;
    public int m_nLevelMin = 0;
    public int m_nLevelMax = 0;
    public int m_nSinglePlayerMax = 0;
    public int m_nTeamPlayerMax = 0;
    public int m_nInviteTimeSec = 0;
    public int m_nFriendRefreshTimeSec = 0;
    public bool[] m_bActiveType = new bool[(int)gs.eMATCHING_ROOM_TYPE.MAX];
    public List<int> m_sDisableCourseList = new List<int>();
    public bool[] m_bActiveHole = new bool[(int)gs.eMATCHING_HOLE_TYPE.MAX];
    public bool[] m_bActiveTee = new bool[(int)gs.eMATCHING_TEE_TYPE.MAX];
}

public class CMatchingScript : Singleton<CMatchingScript>
{
    private CMatchingRewardData m_sMatchingRewardData = null;
    private List<CMatchingData> m_sMatchingData = new List<CMatchingData>();
    public int m_nRecentMatchTypeIdx = -1;
    public int m_nRecentHoleCountTypeIdx = -1;
    public int m_nRecentTeeTypeIdx = -1;
    public int m_nRecentCourseIdx = -1;

    //----------------------------------------------------------------------------------
    public CMatchingScript()
    {
        // Both files load in the constructor, so the data is ready once the singleton exists; each
        // parser logs and returns false at a bad node, keeping the nodes parsed before it.
        Parse("GAMEDATA/MatchingScript");
        ParseReward("GAMEDATA/MatchingRewardScript");
    }
    //----------------------------------------------------------------------------------
    public bool ParseReward(string strFile)
    {
        XMLDoc doc = new XMLDoc(strFile);

        XmlNodeList list = doc.SelectNodes("/db/MatchingReward_Set/MatchingReward_info");
        try
        {
            foreach (XmlNode node in list)
            {
                CMatchingRewardData stMatchingRewardData = new CMatchingRewardData();
                // If the text does not parse, TryParse leaves the start time at DateTime.MinValue
                // and parsing continues; the end time is then that value plus the reset hours.
                DateTime.TryParse(node.Attributes["Matching_Starttime"].Value, out stMatchingRewardData.m_sStartTime);
                stMatchingRewardData.m_nAddHours = int.Parse(node.Attributes["Matching_Resettime"].Value);
                stMatchingRewardData.m_sEndTime = stMatchingRewardData.m_sStartTime.AddHours(stMatchingRewardData.m_nAddHours);
                for (int i = 0; i < (int)gs.eMATCHING_REWARD.MAX; ++i)
                {
                    // Attribute names are built per step, e.g. step index 0 reads Step1_Active,
                    // Step1_Condition, Step1_ScoreCount and so on.
                    String strStep = (i + 1) + "_";
                    // The record counts as active if any one step has Active equal to 1; the OR
                    // carries forward the earlier steps' result.
                    stMatchingRewardData.m_bActive = stMatchingRewardData.m_bActive || int.Parse(node.Attributes["Step" + strStep + "Active"].Value) == 1;
                    // Only the first character of the Condition text is parsed as the hole count.
                    stMatchingRewardData.m_nHoleCount[i] = int.Parse(node.Attributes["Step" + strStep + "Condition"].Value.Substring(0, 1));
                    string strValue = node.Attributes["Step" + strStep + "ScoreCount"].Value;
                    // NONE in any letter case becomes 100; any other text must be an integer or
                    // the whole parse aborts.
                    stMatchingRewardData.m_nRequiredScore[i] = strValue.ToUpper() == "NONE" ? 100 : int.Parse(strValue);
                    stMatchingRewardData.m_nRequiredPlayCount[i] = int.Parse(node.Attributes["Step" + strStep + "ConditionCount"].Value);
                    // The reward type text is upper-cased and prefixed with REWARD_ before
                    // conversion to the enum.
                    gs.XMLUtil.StringToEnum<gs.eREWARD_TYPE>("REWARD_" + node.Attributes["Step" + strStep + "RewardType"].Value.ToUpper(), ref stMatchingRewardData.m_eRewardType[i]);
                    string strItemId = node.Attributes["Step" + strStep + "RewardID"].Value;
                    // NONE yields item id 0.
                    stMatchingRewardData.m_nItemId[i] = strItemId.ToUpper() == "NONE" ? 0 : int.Parse(strItemId);
                    stMatchingRewardData.m_nRewardCount[i] = int.Parse(node.Attributes["Step" + strStep + "RewardValue"].Value);
                }
                // 최신 설정만
                if (m_sMatchingRewardData == null || stMatchingRewardData.m_bActive == true)
                {
                    m_sMatchingRewardData = stMatchingRewardData;
                }
            }
        }
        catch (Exception exception)
        {
            LogManager.Instance.LogUnity("CMatchingRewardScript Exception : " + exception);
            return false;
        }
        return true;
    }
    public bool Parse(string strFile)
    {
        XMLDoc doc = new XMLDoc(strFile);

        XmlNodeList list = doc.SelectNodes("/db/Matching_Set/Matching_info");
        try
        {
            foreach (XmlNode node in list)
            {
                CMatchingData stMatchingData = new CMatchingData();
                // MatchingSet_Lv is read as min,max; both bounds are inclusive in GetMatchingInfo.
                string[] splitStr = node.Attributes["MatchingSet_Lv"].Value.Split(',');
                stMatchingData.m_nLevelMin = System.Convert.ToInt32(splitStr[0]);
                stMatchingData.m_nLevelMax = System.Convert.ToInt32(splitStr[1]);
                string strMatchingType = node.Attributes["MatchingRoom_Type"].Value.ToUpper();
                // FREE enables both modes, PERSONAL only VS, TEAM only VS2; any other text
                // disables both.
                stMatchingData.m_bActiveType[(int)gs.eMATCHING_ROOM_TYPE.VS] = strMatchingType == "FREE" || strMatchingType == "PERSONAL";
                stMatchingData.m_bActiveType[(int)gs.eMATCHING_ROOM_TYPE.VS2] = strMatchingType == "FREE" || strMatchingType == "TEAM";
                string strMatchingCourse = node.Attributes["MatchingCourse_Type"].Value.ToUpper();
                string[] strTypes = strMatchingCourse.Split(',');
                // ALL leaves the list empty; otherwise each comma-separated number is added as a
                // disabled course.
                if (strMatchingCourse != "ALL")
                {
                    foreach (string strType in strTypes)
                    {
                        stMatchingData.m_sDisableCourseList.Add(int.Parse(strType));
                    }
                }
                string strMatchingHoleCount = node.Attributes["MatchingHole_Type"].Value.ToUpper();
                string[] strHoleCountTypes = strMatchingHoleCount.Split(',');
                // Every hole type starts enabled, and the counts listed in the attribute are then
                // switched off.
                stMatchingData.m_bActiveHole[(int)gs.eMATCHING_HOLE_TYPE._9HOLE] = true;
                stMatchingData.m_bActiveHole[(int)gs.eMATCHING_HOLE_TYPE._18HOLE] = true;
                stMatchingData.m_bActiveHole[(int)gs.eMATCHING_HOLE_TYPE._27HOLE] = true;
                if (strMatchingHoleCount != "ALL")
                {
                    foreach (string strType in strHoleCountTypes)
                    {
                        // A listed count c clears index c/3-1, e.g. 9 clears index 2; an index
                        // outside the array throws and ends parsing.
                        stMatchingData.m_bActiveHole[int.Parse(strType) / 3 - 1] = false;
                    }
                }
                string strMatchingTee = node.Attributes["MatchingTee_Type"].Value.ToUpper();
                string[] strTeeTypes = strMatchingTee.Split(',');
                // AUTO sets the auto-tee flag and, like ALL, leaves every tee enabled.
                stMatchingData.m_bAutoTee = strMatchingTee == "AUTO";
                stMatchingData.m_bActiveTee[(int)gs.eMATCHING_TEE_TYPE.BLACK] = true;
                stMatchingData.m_bActiveTee[(int)gs.eMATCHING_TEE_TYPE.BLUE] = true;
                stMatchingData.m_bActiveTee[(int)gs.eMATCHING_TEE_TYPE.WHITE] = true;
                stMatchingData.m_bActiveTee[(int)gs.eMATCHING_TEE_TYPE.RED] = true;
                stMatchingData.m_bActiveTee[(int)gs.eMATCHING_TEE_TYPE.YELLOW] = true;
                if (strMatchingTee != "ALL" && !stMatchingData.m_bAutoTee)
                {
                    foreach (string strType in strTeeTypes)
                    {
                        // Listed tee numbers are 1-based, so 1 clears index 0.
                        stMatchingData.m_bActiveTee[int.Parse(strType) - 1] = false;
                    }
                }
                stMatchingData.m_nSinglePlayerMax = int.Parse(node.Attributes["MatchingPerson_Max"].Value);
                stMatchingData.m_nTeamPlayerMax = int.Parse(node.Attributes["MatchingTeam_Max"].Value);
                stMatchingData.m_nInviteTimeSec = int.Parse(node.Attributes["InvitationCounting"].Value);
                stMatchingData.m_nFriendRefreshTimeSec = int.Parse(node.Attributes["InvitationReset"].Value);
                // Each invitation flag is true only for ON in any letter case; every other value
                // gives false.
                stMatchingData.m_bActiveReceiveAtMainMenu = node.Attributes["Invitation_Lobby"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtShop = node.Attributes["Invitation_Shop"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtChance = node.Attributes["Invitation_Chance"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtAchieve = node.Attributes["Invitation_Ach"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtMyInfo = node.Attributes["Invitation_info"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtLockerRoom = node.Attributes["Invitation_inven"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtDivision = node.Attributes["Invitation_Devision"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtPvPRoom = node.Attributes["Invitation_Room"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtOpenRoom = node.Attributes["Invitation_OpenRoom"].Value.ToUpper() == "ON";
                stMatchingData.m_bActiveReceiveAtSinglePlay = node.Attributes["Invitation_Single"].Value.ToUpper() == "ON";

                m_sMatchingData.Add(stMatchingData);
            }
        }
        catch (Exception exception)
        {
            LogManager.Instance.LogUnity("CMatchingScript Exception : " + exception);
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// Linear scan in file order; returns null when no rule covers the level.
    /// </summary>
    public CMatchingData GetMatchingInfo(int level)
    {
        foreach (CMatchingData stMatchingData in m_sMatchingData)
        {
            if (level >= stMatchingData.m_nLevelMin && level <= stMatchingData.m_nLevelMax)
            {
                return stMatchingData;
            }
        }
        return null;
    }
    public CMatchingRewardData GetMatchingRewardData()
    {
        return m_sMatchingRewardData;
    }
}
