/*
 * Loads win-streak thresholds, block thresholds and the weekly ranking start and reset period from
 * the VersusRewardData XML, then answers threshold lookups and reset-time queries. Parse appends
 * to the lists, so calling it twice duplicates entries. SetLastweekResetTime must run after Parse
 * and before either reset-time property, since mLastWeekResetTime stays at DateTime.MaxValue until
 * then.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class PVPStreakInfoManager : Singleton<PVPStreakInfoManager> 
{
	private List<int>  m_lstWinningStreak = new List<int>();
	private List<int>  m_lstBlockStreak = new List<int>();
	private System.DateTime mLastWeekStartTime = System.DateTime.MaxValue;
    private System.DateTime mLastWeekResetTime = System.DateTime.MaxValue;

	int ResetTime = 0;
	public enum WINSTREAK_TYPE
	{ 
		WINSTREAK_TYPE_FIRST = 0,
		WINSTREAK_TYPE_NEXT,
		WINSTREAK_TYPE_MAX 
	};

	public bool Parse()
	{
		XMLDoc row = new XMLDoc ("GAMEDATA/VersusRewardData" , false);
		XmlNodeList nodeList = row.SelectNodes("/db/VersusWinReward_Set/WinningStreak");

		int TempInt = 0;

		foreach ( XmlNode node in nodeList ) 
		{
			XmlElement xe = (node as XmlElement);

			if(int.TryParse(xe.GetAttribute("nWinningStreak"), out TempInt))
            {
                m_lstWinningStreak.Add(TempInt);
            }
		}


		nodeList = row.SelectNodes("/db/VersusBlockReward_Set/WinningBlock");

		foreach ( XmlNode node in nodeList ) 
		{
			XmlElement xe = (node as XmlElement);

			if(int.TryParse(xe.GetAttribute("nWinningBlock"), out TempInt))
            {
               m_lstBlockStreak.Add(TempInt);
            }
		}

		nodeList = row.SelectNodes("/db/VersusCountrol_Set/Control");

		foreach ( XmlNode node in nodeList ) 
		{
			XmlElement xe = (node as XmlElement);	   

			// Each Control element overwrites these, so the last one wins; a failed parse leaves
			// DateTime.MinValue or 0.
			System.DateTime.TryParse( xe.GetAttribute("VersusRankingStart"), out mLastWeekStartTime );
			int.TryParse( xe.GetAttribute("VersusRankingReset") , out ResetTime );
		}
		
		return true;
	}

    public void SetLastweekResetTime()
    {
        System.DateTime CurrentTime = Singleton<TimeManager>.Instance.GetCurrentTime();

        System.TimeSpan span = CurrentTime - mLastWeekStartTime;
        // Rounds down to whole periods: with ResetTime 168 and 400 hours elapsed, 400/168 = 2.38
        // floors to 2, giving start + 336 hours and a NextweekResetTime of start + 504. ResetTime
        // must be non-zero, and a current time before the start floors to a negative count.
        double fSpanHour = span.TotalHours / ResetTime;

        mLastWeekResetTime = mLastWeekStartTime.AddHours((int)Mathf.FloorToInt((float)fSpanHour) * ResetTime);
    }

    public System.DateTime NextweekResetTime
    {
        get
        {
            return mLastWeekResetTime.AddHours(ResetTime);
        }
    }

	public System.DateTime LastweekResetTime
    {
        get
        {
            return mLastWeekResetTime;
        }
    }
    
	public WINSTREAK_TYPE GetNextWinningStreak(int iCur, ref int iNext)
    {
        bool isFind = false;

        foreach (int iStreak in m_lstWinningStreak)
        {
            // iNext takes each value in turn and keeps the first above iCur; with [3,5,10], iCur 1
            // gives 3 and FIRST, iCur 4 gives 5 and NEXT, and iCur 10 leaves 10 and returns MAX.
            iNext = iStreak;
            if (iStreak > iCur)
            {
                isFind = true;
                break;
            }
        }

        if (isFind == true)
        {
            if (0 < m_lstWinningStreak.Count && m_lstWinningStreak[0] == iNext) //WINNINGSTREAK...are increased order now
                return WINSTREAK_TYPE.WINSTREAK_TYPE_FIRST;
            else
                return WINSTREAK_TYPE.WINSTREAK_TYPE_NEXT;
        }
        else
        {
            return WINSTREAK_TYPE.WINSTREAK_TYPE_MAX; //있는거보다 큰건 의미 없음.
        }
    }

	public bool IsEnableBlock(int iCur)
    {
        foreach (int iStreak in m_lstBlockStreak)
        {
            // True once any block threshold is reached; with [5,10], iCur 7 returns true.
            if (iStreak <= iCur)
                return true;
        }

        return false;
    }
};
