/*
 * Loads reward tables from the RewardData XML on first access of the Instance singleton and
 * answers lookups from them. Parse fills three tables in order: per-hole heart counts for single
 * and multi play, a list of coin limits, and a per-course array of GP points for each shot result
 * type. A failure in the coin or GP section stops parsing and returns false, but the Instance
 * getter does not check that value. GetNeedHeart and GetGPShotResultPoint return 0 for keys that
 * were not loaded.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using UnityEngine;


public class CRewardData
{
    // 정적 변수
    private static CRewardData s_Instance = null;

    //--------------------------------------------------------------------------------------------------
    // 외부 접근 함수
    public static CRewardData Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new CRewardData();
                s_Instance.Parse("GAMEDATA/RewardData");
            }
            return s_Instance;
        }
    }

    public List<BtnBonusInfo> SingleInfo = new List<BtnBonusInfo>();
    public List<BtnBonusInfo> MultiInfo = new List<BtnBonusInfo>();
    public List<int> MaxCoinList = new List<int>();
    /// <summary>
    /// Course index to an array of GP points indexed by GPSHOTRESULTTYPE.
    /// </summary>
    public Dictionary<int, float[]> m_GPShotResultInfo  = new Dictionary<int, float[]>();

    /// <summary>
    /// Indexed by game type; Parse creates only the SINGLE and MULTI slots, each mapping a hole
    /// value to a required count.
    /// </summary>
    public Dictionary<int, int>[] BonusInfo = new Dictionary<int, int>[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_MAX];   //NEED_HEART


    public bool Parse(string strFile)
    {
        XMLDoc doc = new XMLDoc(strFile);

        BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_SINGLE] = new Dictionary<int, int>();

        XmlNodeList list = doc.SelectNodes("/db/SingleResultInfos/SingleResult_Info");
        foreach (XmlNode node in list)
        {
            XmlElement element = node as XmlElement;

            int Hole = 0;
            // TryParse leaves 0 when HOLE is missing or not a number, so such rows are keyed as
            // hole 0; a second row with the same hole makes Add throw, and since this loop is
            // outside the try blocks the exception leaves Parse.
            int.TryParse(element.GetAttribute("HOLE"), out Hole);
            
            int NeedCount = 0;
            int.TryParse(element.GetAttribute("EXPGP_EXPAND_COUNT"), out NeedCount);

            BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_SINGLE].Add(Hole,NeedCount);            
        }

        BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI] = new Dictionary<int, int>();
        list = doc.SelectNodes("/db/MultiResultInfos/MultiResult_Info");
        foreach (XmlNode node in list)
        {
            XmlElement element = node as XmlElement;

            int Hole = 0;
            int.TryParse(element.GetAttribute("HOLE"), out Hole);

            int NeedCount = 0;
            int.TryParse(element.GetAttribute("EXPGP_EXPAND_COUNT"), out NeedCount);

            BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI].Add(Hole, NeedCount);
        }
        // 코인 획득 제한 리스트 생성
        XmlNodeList nodelist = doc.SelectNodes("/db/CoinGradeInfos/Grade_Limit");       
        try
        {
            foreach (XmlNode node in nodelist)
            {
                // One limit per Grade_Limit node, so list index follows node order in the file.
                MaxCoinList.Add(int.Parse(node.Attributes["MAX_COIN_LIMIT"].Value));
            }
        }
        catch (Exception exception)
        {
            LogManager.Instance.LogUnity("CRewardData CoinGradeInfos Exception : " + exception);
            return false;
        }

        // 매치스코어 정보
        XmlNodeList nodelist2 = doc.SelectNodes("/db/GPShotResultInfos/Shot_Result");
        try
        {
            foreach (XmlNode node in nodelist2)
            {
                int courseindex = 0;
                string courseindexstr = node.Attributes["COURSE_INDEX"].Value;
                // Rows whose COURSE_INDEX is not an integer are logged and skipped.
                if (Int32.TryParse(courseindexstr, out courseindex))
                {
                    for (int i = 0; i < (int)gs.GPSHOTRESULTTYPE.GPSHOTRESULTTYPECOUNT; ++i)
                    {
                        gs.GPSHOTRESULTTYPE GPType = (gs.GPSHOTRESULTTYPE)i;
                        string GPTypeStr = string.Empty;
                        string GPPointStr = string.Empty;
                        // Each result type's enum name is used as the attribute name; if a name
                        // cannot be produced, the remaining types for that course are skipped.
                        if (gs.XMLUtil.EnumToString<gs.GPSHOTRESULTTYPE>(i, ref GPTypeStr))
                        {
                            try
                            {
                                if (m_GPShotResultInfo.ContainsKey(courseindex) == false)
                                {
                                    // The array is created on the first type read for a course, so
                                    // any type that fails to parse keeps 0, and a repeated course
                                    // row overwrites earlier values.
                                    m_GPShotResultInfo.Add(courseindex, new float[(int)gs.GPSHOTRESULTTYPE.GPSHOTRESULTTYPECOUNT]);
                                }
                                // A missing attribute or bad number throws inside the inner try,
                                // which logs it and moves on to the next type.
                                GPPointStr = node.Attributes[GPTypeStr].Value;
                                m_GPShotResultInfo[courseindex][(int)GPType] = float.Parse(GPPointStr, System.Globalization.CultureInfo.InvariantCulture);
                            }
                            catch (Exception)
                            {
                                Debug.LogError("CRewardData GPShotResultInfos GPType Exception : " + courseindex + ", " + GPTypeStr + ", " + GPPointStr);
                            }
                        }
                        else
                        {
                            Debug.LogError("CRewardData GPShotResultInfos GPTypeStr Exception : " + courseindex + ", " + GPTypeStr + ", " + GPPointStr);
                            break;
                        }     
                    }
                }
                else
                {
                    Debug.LogError("CRewardData GPShotResultInfos CourseIndex Exception : " + courseindexstr);
                }
            }
        }
        catch (Exception exception)
        {
            LogManager.Instance.LogUnity("CRewardData GPShotResultInfos Exception : " + exception);
            return false;
        }
        return true;
    }
    public float GetGPShotResultPoint(int courseindex, gs.GPSHOTRESULTTYPE gpshotresulttype)
    {
        // Unknown courses or out-of-range types log an error and return 0.
        if (m_GPShotResultInfo.ContainsKey(courseindex) && gpshotresulttype < gs.GPSHOTRESULTTYPE.GPSHOTRESULTTYPECOUNT)
        {
            return m_GPShotResultInfo[courseindex][(int)gpshotresulttype];
        }
        else
        {
            Debug.LogError("CRewardData GetGPShotResultInfo Exception : " + courseindex + ", " + gpshotresulttype);
            return 0;
        }
    }
    /// <summary>
    /// 해당 홀 클리어시 필요한 하트의 개수를 가져온다.
    /// </summary>
    public int GetNeedHeart(int iHole, gs.Tournament.GAME_TYPE eType, NetMessage.eGAME_MODE_ eMode)
    {        
        // FRIEND games read the SINGLE table.
        if (eType == gs.Tournament.GAME_TYPE.GAME_TYPE_SINGLE || eType == gs.Tournament.GAME_TYPE.GAME_TYPE_FRIEND)
        {
            if (BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_SINGLE].ContainsKey(iHole) == false)
                return 0;

            return BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_SINGLE][iHole];            
        }  
        else if(eType == gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI)
        {
            // PVP1 mode always reads the multi entry for hole 3, whatever iHole is.
            if(eMode == NetMessage.eGAME_MODE_.GAME_MODE_PVP1)
            {
                if (BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI].ContainsKey(3) == false)
                    return 0;
                return BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI][3];
            }
            else
            {
                if (BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI].ContainsKey(iHole) == false)
                    return 0;
                return BonusInfo[(int)gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI][iHole];
            }             
        }
        // Any other game type needs no hearts.
        return 0;
        
    }


}

/// <summary>
/// 결과 버튼 보너스 정보
/// </summary>
public class BtnBonusInfo
{
    public int ExpCoinTYPE;
    public int ExpCoinCount;
    public int GpCoinTYPE;
    public int GpCoinCount;
    public int CoinCoinTYPE;
    public int CoinCoinCount;

    /// <summary>
    /// Arguments come in GP, coin, EXP order, unlike the order the fields are declared in.
    /// </summary>
    public BtnBonusInfo(int gp, int gpcount, int cp,int cpcount,int exp, int expcount)
    {
        GpCoinTYPE = gp;
        GpCoinCount = gpcount;
        CoinCoinTYPE=cp;
        CoinCoinCount=cpcount;
        ExpCoinTYPE=exp;
        ExpCoinCount=expcount;
    }
}
